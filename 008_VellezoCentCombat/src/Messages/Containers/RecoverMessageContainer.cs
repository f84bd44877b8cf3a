/*
 * Holds the texts for a rolled action with two extra kinds of success. The opening, roll and
 * success or failure texts forward to a referenced BasicFailableMessageContainer. An
 * undisturbed-success template, a success-with-recoup-focus template, a fatigue-reduction line and
 * potential-outcome descriptors are stored in this asset.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Messages.Containers {
    public class RecoverMessageContainer : ScriptableObject, IRecoverMessageContainer, IUndisturbableMessageContainer, IBasicFailableMessageContainer {
        [SerializeField] private BasicFailableMessageContainer basicMessageContainer = null;

        [SerializeField, Space(10)]
        private CombatMessageTemplate successUndisturbed = null;

        [SerializeField]
        private CombatMessageTemplate successWithRecoupFocus = null;

        [SerializeField]
        private LocalizableText fatigueReduction = null;

        [SerializeField]
        private PotentialOutcomesDescriptorSet potentialOutcomesDescriptors = null;

        public string Opening => basicMessageContainer.Opening;

        public CombatMessageTemplate Failure => basicMessageContainer.Failure;

        public CombatMessageTemplate PrimarySuccess => basicMessageContainer.PrimarySuccess;

        public string PrimaryRollTitle => basicMessageContainer.PrimaryRollTitle;

        public string PrimaryRollModifierTitle => basicMessageContainer.PrimaryRollModifierTitle;

        public string LogPrimaryRoll => basicMessageContainer.LogPrimaryRoll;

        public IModifierDescriptorSet ModifierDescriptors => basicMessageContainer.ModifierDescriptors;

        /// <summary>
        /// The two extra success templates are returned as objects, so callers pick their quick or
        /// log form; SuccessUndisturbed also meets IUndisturbableMessageContainer.
        /// </summary>
        public CombatMessageTemplate SuccessUndisturbed => successUndisturbed;

        public CombatMessageTemplate SuccessWithRecoupFocus => successWithRecoupFocus;

        /// <summary>
        /// Localized again on each read, and not part of any template.
        /// </summary>
        public string FatigueReduction => fatigueReduction.GetLocalizedText();

        public IPotentialOutcomesDescriptorSet PotentialOutcomesDescriptors => potentialOutcomesDescriptors;

        private void OnValidate() { }
    }
}
