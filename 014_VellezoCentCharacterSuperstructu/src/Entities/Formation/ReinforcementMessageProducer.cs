/*
 * Builds the player-facing text for reinforcement results from a localized message set, the
 * reinforcement configuration and color settings. ProduceReceived returns three strings in order.
 * The first is the received message, the second is the colored Caesar opinion change, and the
 * third is the penalty template with its PAR1 slot filled by a colored description of the specific
 * weakening. ProduceDenied returns the localized denial text with no color or parameters.
 */
using Vellezo.Cent.Characters.Messages;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Localization;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class ReinforcementMessageProducer : ScriptableObject
    {
        [Header("Messages")]
        [SerializeField]
        private ReinforcementMessageSet messages;

        [Header("Settings")]
        [SerializeField]
        private ReinforcementConfiguration reinforcementSettings;

        [Header("Alteration display")]
        [SerializeField]
        private GenericAlterationComposer alterationComposer;

        [SerializeField]
        private SharedColor alterationColor;

        [SerializeField]
        private TextColorConverter colorant;

        public IReadOnlyCollection<string> ProduceReceived(ReinforcementPenalty penalty)
        {
            List<string> result = new List<string>();

            result.Add(this.messages.ReinforcementReceived);

            // The loss is negated before composing, so a penalty loss of 15 is shown as a change
            // of -15.
            result.Add(this.colorant.ColorText(this.alterationComposer.ComposeCaesarOpinion(-penalty.OpinionCaesarLoss), this.alterationColor.Color));

            var penaltyParamSetter = new LocalizationParameterSetter(this.messages.ReinforcementPenaltyTemplate);

            string specificWeakening = this.GetSpecificWeakening(penalty.WeakeningType);

            // The weakening text was already filled through its own PAR1 before being colored and
            // placed here, so text is substituted twice in total.
            penaltyParamSetter.SetParam("PAR1", this.colorant.ColorText(specificWeakening, this.alterationColor.Color));

            result.Add(penaltyParamSetter.Text);

            return result;
        }

        public string ProduceDenied()
        {
            return this.messages.ReinforcementDenied;
        }

        /// <summary>
        /// The number shown comes from the configuration for the two XP penalties but is a fixed 1
        /// for the potential and base decreases. The exception is only reached for a type outside
        /// the four cases.
        /// </summary>
        private string GetSpecificWeakening(ReinforcementWeakeningType weakeningType)
        {
            switch (weakeningType)
            {
                case ReinforcementWeakeningType.SkillsXp:
                    return ComposeWeakening(this.messages.ReinforcementPenaltySkillCurrent, this.reinforcementSettings.XpReductionSkills);
                case ReinforcementWeakeningType.PhysicalAttributesXp:
                    return ComposeWeakening(this.messages.ReinforcementPenaltyAttributePhysical, this.reinforcementSettings.XpReductionAttributes);
                case ReinforcementWeakeningType.SkillsPotential:
                    return ComposeWeakening(this.messages.ReinforcementPenaltySkillPotential, 1);
                case ReinforcementWeakeningType.MentalAttributesBase:
                    return ComposeWeakening(this.messages.ReinforcementPenaltyAttributeMental, 1);
                default:
                    throw new ArgumentException("Unknown reinforcement penalty type", nameof(weakeningType));
            }


            // local methods

            string ComposeWeakening(string weakeningTemplate, int parameter)
            {
                var paramSetter = new LocalizationParameterSetter(weakeningTemplate);

                paramSetter.SetParam("PAR1", parameter);

                return paramSetter.Text;
            }
        }

#region EditorOnlyMembers

        private void OnValidate()
        {
        }

#endregion EditorOnlyMembers
    }
}
