/*
 * Unity asset holding the localizable texts for reinforcement messages and returning each one
 * already localized. GetLocalizedText is called on every property read rather than cached.
 * ReinforcementMessageProducer fills the penalty template through a PAR1 parameter, and each of
 * the four penalty texts takes a number through its own PAR1.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class ReinforcementMessageSet : ScriptableObject
    {
        [SerializeField]
        private LocalizableText reinforcementReceived;

        [Space]
        [SerializeField]
        [Tooltip("The message explaining the penalty, to be complemented by one the actual penalty messages below")]
        private LocalizableText reinforcementPenaltyTemplate;

        /// <summary>
        /// Used for SkillsXp; the next three are used for SkillsPotential, PhysicalAttributesXp and
        /// MentalAttributesBase in ReinforcementMessageProducer.
        /// </summary>
        [SerializeField]
        private LocalizableText reinforcementPenaltySkillCurrent;

        [SerializeField]
        private LocalizableText reinforcementPenaltySkillPotential;

        [SerializeField]
        private LocalizableText reinforcementPenaltyAttributePhysical;

        [SerializeField]
        private LocalizableText reinforcementPenaltyAttributeMental;

        [Space]
        [SerializeField]
        private LocalizableText reinforcementDenied;

        public string ReinforcementReceived => this.reinforcementReceived.GetLocalizedText();

        public string ReinforcementPenaltyTemplate => this.reinforcementPenaltyTemplate.GetLocalizedText();

        public string ReinforcementPenaltySkillCurrent => this.reinforcementPenaltySkillCurrent.GetLocalizedText();

        public string ReinforcementPenaltySkillPotential => this.reinforcementPenaltySkillPotential.GetLocalizedText();

        public string ReinforcementPenaltyAttributePhysical => this.reinforcementPenaltyAttributePhysical.GetLocalizedText();

        public string ReinforcementPenaltyAttributeMental => this.reinforcementPenaltyAttributeMental.GetLocalizedText();

        public string ReinforcementDenied => this.reinforcementDenied.GetLocalizedText();


#region EditorOnlyMembers

        private void OnValidate()
        {
        }
#endregion EditorOnlyMembers
    }
}
