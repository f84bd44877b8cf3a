/*
 * Century size tooltip variant that adds one middle line: the localized reinforcement message with
 * PAR1 replaced by the reinforcement RemainingThreshold.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Tooltips
{
    public class TooltipStrategyCenturySizeReinforceable : TooltipStrategyCenturySize
    {
        [SerializeField] private LocalizableText messageReinforcement;
        
        [SerializeField] private ReinforcementConfiguration reinforcementSettings; 
        
        /// <summary>
        /// Adds exactly one element, placed after the intro line and before the game-over line.
        /// </summary>
        protected override void MiddleElements(TooltipComposition composition)
        {
            var setter = new LocalizationParameterSetter(messageReinforcement.GetLocalizedText());
            setter.SetParam("PAR1",  reinforcementSettings.RemainingThreshold);
            composition.Add(new TooltipElement(setter.Text));
        }

        /// <summary>
        /// Checks only the message field that this subclass adds.
        /// </summary>
        private void OnValidate()
        {
            this.ValidateRequiredReferenceField(messageReinforcement);
        }
    }
}
