/*
 * Turns the changes made in dialogue into coloured notice strings. Stat changes get their text
 * from the generic alteration composer. Amounts, names and items are filled into localized
 * templates, and fixed messages are read as they are. Every path ends in PrepareExistingMessage,
 * which applies the shared notice colour through the colour converter. A named entity's stat
 * change wraps the composer's text in a second template, and is skipped when that text is empty.
 * The class holds only serialized assets, which each call reads without a null check, so all of
 * them must be assigned on the asset.
 */
using Vellezo.Cent.Characters.Messages;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Alterations
{
    /// <summary>
    /// Builds the notices for the changes that dialogue Lua makes: a stat change of a named entity
    /// or of the player, an amount, or a fixed message. Every notice gets the notice colour; a zero
    /// stat change gives an empty notice, which the notice buffer skips.
    /// </summary>
    public class AlterationOutputComposer : ScriptableObject
    {
        /// <summary>
        /// Source of every stat-change text, for both the named-entity and the player methods; its
        /// output decides whether a notice is empty.
        /// </summary>
        [SerializeField]
        private GenericAlterationComposer alterationComposer;
        /// <summary>
        /// Wraps the composer's text for a named entity; Entity fills NAME and PAR1 in it.
        /// </summary>
        [SerializeField, Tooltip("A change of a named entity: NAME is the entity, PAR1 the change")]
        private LocalizableText entityAlterationTemplate;

        /// <summary>
        /// Templates filled by Amount, which only sets VAL.
        /// </summary>
        [Header("Amounts (VAL)")]
        [SerializeField]
        private LocalizableText impetusConversion;
        [SerializeField]
        private LocalizableText troopsLoss;
        [SerializeField]
        private LocalizableText moneyGain;
        [SerializeField]
        private LocalizableText moneyLoss;

        /// <summary>
        /// Templates filled by Named, which sets NAME and PAR1.
        /// </summary>
        [Header("Named (NAME)")]
        [SerializeField]
        private LocalizableText ko;
        [SerializeField, Tooltip("PAR1 is the item's name")]
        private LocalizableText itemReceived;

        /// <summary>
        /// Read without parameters and only coloured.
        /// </summary>
        [Header("Fixed messages")]
        [SerializeField]
        private LocalizableText partialHeal;
        [SerializeField]
        private LocalizableText longTermRest;
        [SerializeField]
        private LocalizableText stainIntegrity;
        [SerializeField]
        private LocalizableText loot;
        [SerializeField]
        private LocalizableText centuryAndPeople;
        [SerializeField]
        private LocalizableText centuryAndPeopleInferior;
        [SerializeField]
        private LocalizableText sacrificeVowKept;

        /// <summary>
        /// Every returned notice is coloured with this shared colour, read at call time.
        /// </summary>
        [Header("Colors")]
        [SerializeField]
        private SharedColor noticeColor;
        /// <summary>
        /// Does the actual colouring in PrepareExistingMessage.
        /// </summary>
        [SerializeField]
        private TextColorConverter colorant;

        /// <summary>
        /// Returns an empty string for null or empty input without calling the converter, so an
        /// empty notice never gains colour markup. Otherwise the whole text is coloured as one
        /// piece. The player and fixed-message methods here also end in this call.
        /// </summary>
        public string PrepareExistingMessage(string message)
        {
            return string.IsNullOrEmpty(message) ? string.Empty : colorant.ColorText(message, noticeColor.Color);
        }

        #region Named entity
        /// <summary>
        /// Health takes a loss as a positive number and negates it before composing: a loss of 5
        /// reaches ComposeHealth as -5. The other entity methods pass their alteration unchanged.
        /// </summary>
        public string HealthDamageMessage(string entityName, int healthLoss) => Entity(entityName, alterationComposer.ComposeHealth(-healthLoss));
        public string MoraleAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeMorale(alteration));
        public string ImpetusAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeImpetus(alteration));
        public string StressAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeStress(alteration));
        public string ValorAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeValor(alteration));
        public string DisciplineAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeDiscipline(alteration));
        public string SwordAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeSword(alteration));
        public string JavelinAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeJavelin(alteration));
        public string ShieldAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeShield(alteration));
        public string EngineeringAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeEngineering(alteration));
        public string ArtilleryAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeArtillery(alteration));
        public string PotentialDisciplineAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposePotentialDiscipline(alteration));
        public string PotentialEngineeringAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposePotentialEngineering(alteration));
        public string PotentialArtilleryAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposePotentialArtillery(alteration));
        public string StrengthAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeStrength(alteration));
        public string ConstitutionAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeConstitution(alteration));
        public string EnduranceAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeEndurance(alteration));
        public string QuicknessAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeQuickness(alteration));
        public string CoordinationAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeCoordination(alteration));
        public string BaseCharismaAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeBaseCharisma(alteration));
        public string BaseAwarenessAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeBaseAwareness(alteration));
        public string BaseIntellectAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeBaseIntellect(alteration));
        public string BaseBraveryAlterationMessage(string entityName, int alteration) => Entity(entityName, alterationComposer.ComposeBaseBravery(alteration));
        #endregion

        #region Player
        /// <summary>
        /// These player overloads use no entity template, so the composer's text is coloured
        /// directly, and an empty text comes back empty. ValorAlterationMessage also exists with an
        /// entity name; a call with one int argument picks this one.
        /// </summary>
        public string ValorAlterationMessage(int alteration) => PrepareExistingMessage(alterationComposer.ComposeValor(alteration));
        public string HumanitasAlterationMessage(int alteration) => PrepareExistingMessage(alterationComposer.ComposeHumanitas(alteration));
        public string IntegrityAlterationMessage(int alteration) => PrepareExistingMessage(alterationComposer.ComposeIntegrity(alteration));
        public string ReligionAlterationMessage(int alteration) => PrepareExistingMessage(alterationComposer.ComposeReligion(alteration));
        public string TroopOpinionAlterationMessage(int alteration) => PrepareExistingMessage(alterationComposer.ComposeTroopOpinion(alteration));
        public string CaesarOpinionAlterationMessage(int alteration) => PrepareExistingMessage(alterationComposer.ComposeCaesarOpinion(alteration));
        public string AdministrationAlterationMessage(int alteration) => PrepareExistingMessage(alterationComposer.ComposeAdministration(alteration));
        public string OtherDutiesAlterationMessage(int alteration) => PrepareExistingMessage(alterationComposer.ComposeOtherDuties(alteration));
        #endregion

        #region Amounts
        /// <summary>
        /// Amounts have no empty check: a value of 0 still fills VAL and returns the coloured
        /// template, unlike the stat-change paths.
        /// </summary>
        public string ConvertImpetus(int value) => Amount(impetusConversion, value);
        public string TroopsLossMessage(int losses) => Amount(troopsLoss, losses);
        public string MoneyGainMessage(int amount) => Amount(moneyGain, amount);
        public string MoneyLossMessage(int amount) => Amount(moneyLoss, amount);
        #endregion

        #region Named
        /// <summary>
        /// KoMessage goes through the same helper as item messages and passes an empty string as
        /// PAR1.
        /// </summary>
        public string KoMessage(string entityName) => Named(ko, entityName, string.Empty);
        public string ItemReceivedMessage(string entityName, string itemName) => Named(itemReceived, entityName, itemName);
        #endregion

        #region Fixed
        /// <summary>
        /// If the localized text is empty, PrepareExistingMessage returns an empty notice.
        /// </summary>
        public string PartialHeal() => PrepareExistingMessage(partialHeal.GetLocalizedText());
        public string LongTermRest() => PrepareExistingMessage(longTermRest.GetLocalizedText());
        public string StainIntegrityMessage() => PrepareExistingMessage(stainIntegrity.GetLocalizedText());
        public string LootMessage() => PrepareExistingMessage(loot.GetLocalizedText());
        public string CenturyAndPeopleMessage() => PrepareExistingMessage(centuryAndPeople.GetLocalizedText());
        public string CenturyAndPeopleInferiorMessage() => PrepareExistingMessage(centuryAndPeopleInferior.GetLocalizedText());
        public string SacrificeVowKeptMessage() => PrepareExistingMessage(sacrificeVowKept.GetLocalizedText());
        #endregion

        /// <summary>
        /// Returns early before touching the template when the composer gave no text, so no notice
        /// holding only a name is built.
        /// </summary>
        private string Entity(string entityName, string alterationText)
        {
            if (string.IsNullOrEmpty(alterationText))
            {
                return string.Empty;
            }
            // NAME and PAR1 are both set before Text is read, and the finished line is then
            // coloured once as a whole.
            var tpl = new LocalizationParameterSetter(entityAlterationTemplate);
            tpl.SetParam("NAME", entityName);
            tpl.SetParam("PAR1", alterationText);
            return PrepareExistingMessage(tpl.Text);
        }

        private string Amount(LocalizableText template, int value)
        {
            var tpl = new LocalizationParameterSetter(template);
            // The number is turned into a string by NumberToString before it is set as VAL, so the
            // template receives text, not the raw int.
            tpl.SetParam("VAL", value.NumberToString());
            return PrepareExistingMessage(tpl.Text);
        }

        /// <summary>
        /// Sets both parameters even when par1 is empty, then colours the result.
        /// </summary>
        private string Named(LocalizableText template, string entityName, string par1)
        {
            var tpl = new LocalizationParameterSetter(template);
            tpl.SetParam("NAME", entityName);
            tpl.SetParam("PAR1", par1);
            return PrepareExistingMessage(tpl.Text);
        }

        private void OnValidate()
        {
        }
    }
}
