/*
 * Collects the texts one striking action can show at each stage. The opening, roll and success or
 * failure texts come from a referenced BasicFailableMessageContainer. Armor templates cover a hit
 * that meets armor and one that gets past it, together with roll texts for the bypass. Wound texts
 * separate a hit, a graze and a hard-press, with detail lines for the outcome, followed by a
 * damage line and potential-outcome descriptors. The morale and too-defensive lines come from a
 * referenced ConsequencesMessageContainer. Only those two groups are forwarded; every other text
 * is a field of this asset, localized on each read.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers {
    /// <summary>
    /// Serves four interfaces from one asset, so a caller holding any one of them reaches these
    /// same fields.
    /// </summary>
    public class StrikeMessageContainer : ScriptableObject, IStrikeMessageContainer, IBasicFailableMessageContainer, IWoundableMessageContainer, IConsequencesMessageContainer {
        // IBasicFailableMessageContainer
        [SerializeField]
        private BasicFailableMessageContainer basicMessageContainer = null;

        // IArmorableMessageContainer
        [SerializeField, Space(10)]
        private CombatMessageTemplate armorHit = null;

        /// <summary>
        /// armorHit and armorBypassed are full templates with quick and log forms. The three
        /// bypass-roll texts below are single LocalizableText lines instead.
        /// </summary>
        [SerializeField]
        private CombatMessageTemplate armorBypassed = null;


        // IArmorableMessageContainer - operation
        [SerializeField]
        private LocalizableText logArmorBypassRoll = null;

        [SerializeField]
        private LocalizableText armorBypassRollTitle = null;

        [SerializeField]
        private LocalizableText armorBypassModifierTitle = null;

        // IWoundableMessageContainer
        [SerializeField, Space(10)]
        private LocalizableText quickHit = null;

        /// <summary>
        /// quickHit and quickGrazed are brief texts only. Their log forms are the separate fields
        /// below, not CombatMessageTemplate pairs.
        /// </summary>
        [SerializeField]
        private LocalizableText quickGrazed = null;

        // IWoundableMessageContainer - log messages
        [SerializeField, Space(10), Tooltip("Message used to show that a successful Strike only managed to Hard-press the opponent")]
        private LocalizableText logOnlyHardpressed = null;

        [SerializeField, Tooltip("Message used to show  that a successful Strike hit the opponent")]
        private LocalizableText logHit = null;

        [SerializeField, Tooltip("Message used to show that a hit was actually only a Graze")]
        private LocalizableText logOnlyGrazed = null;

        /// <summary>
        /// As their tooltips state, these two lines add the reason behind an outcome: whether the
        /// attack margin was enough for a hit, and why a hit became only a graze.
        /// </summary>
        [SerializeField, Tooltip("Message used to show if the margin of success of the attack was enough for a hit")]
        private LocalizableText logAttackMarginDetail = null;

        [SerializeField, Tooltip("Message used to show why a Hit only resulted in a Graze")]
        private LocalizableText logGrazedDetail = null;

        // IWoundableMessageContainer - damage
        [SerializeField, Space(10)]
        private LocalizableText logDamage = null;

        // IWoundableMessageContainer - Sophistication effects
        [SerializeField, Space(10)]
        private Modifiers.PotentialOutcomesDescriptorSet potentialOutcomesDescriptors = null;

        // IConsequencesMessageContainer
        [SerializeField, Space(10)]
        private ConsequencesMessageContainer consequencesMessageContainer = null;


        /// <summary>
        /// These seven properties read through basicMessageContainer with no null check, so that
        /// reference has to be assigned first.
        /// </summary>
        public string Opening => basicMessageContainer.Opening;

        public CombatMessageTemplate Failure => basicMessageContainer.Failure;

        public CombatMessageTemplate PrimarySuccess => basicMessageContainer.PrimarySuccess;

        public string PrimaryRollTitle => basicMessageContainer.PrimaryRollTitle;

        public string PrimaryRollModifierTitle => basicMessageContainer.PrimaryRollModifierTitle;

        public string LogPrimaryRoll => basicMessageContainer.LogPrimaryRoll;

        public Modifiers.IModifierDescriptorSet ModifierDescriptors => basicMessageContainer.ModifierDescriptors;

        /// <summary>
        /// Returns the template objects, not resolved strings.
        /// </summary>
        public CombatMessageTemplate ArmorHit => armorHit;

        public CombatMessageTemplate ArmorBypassed => armorBypassed;

        /// <summary>
        /// The armor-bypass roll texts are resolved again on every read.
        /// </summary>
        public string LogArmorBypassRoll => logArmorBypassRoll.GetLocalizedText();

        public string ArmorBypassRollTitle => armorBypassRollTitle.GetLocalizedText();

        public string ArmorBypassModifierTitle => armorBypassModifierTitle.GetLocalizedText();

        /// <summary>
        /// The wound and damage texts below are fields of this asset, each localized on each read.
        /// </summary>
        public string QuickHit => quickHit.GetLocalizedText();

        public string QuickGrazed => quickGrazed.GetLocalizedText();

        public string LogOnlyHardpressed => logOnlyHardpressed.GetLocalizedText();

        public string LogHit => logHit.GetLocalizedText();

        public string LogOnlyGrazed => logOnlyGrazed.GetLocalizedText();

        public string LogAttackMarginDetail => logAttackMarginDetail.GetLocalizedText();

        public string LogGrazedDetail => logGrazedDetail.GetLocalizedText();

        public string LogDamage => logDamage.GetLocalizedText();

        /// <summary>
        /// Serialized as the concrete PotentialOutcomesDescriptorSet but exposed only through
        /// IPotentialOutcomesDescriptorSet.
        /// </summary>
        public Modifiers.IPotentialOutcomesDescriptorSet PotentialOutcomesDescriptors => potentialOutcomesDescriptors;

        /// <summary>
        /// The five consequence lines come from the shared ConsequencesMessageContainer asset, so
        /// an edit there reaches every container that references it.
        /// </summary>
        public string LogMoraleLossByHealth => consequencesMessageContainer.LogMoraleLossByHealth;

        public string LogTooDefensiveAverted => consequencesMessageContainer.LogTooDefensiveAverted;

        public string LogTooDefensiveLoss => consequencesMessageContainer.LogTooDefensiveLoss;

        public string LogTooDefensiveRollTitle => consequencesMessageContainer.LogTooDefensiveRollTitle;

        public string LogTooDefensiveRollMessage => consequencesMessageContainer.LogTooDefensiveRollMessage;

        private void OnValidate() { }
    }
}
