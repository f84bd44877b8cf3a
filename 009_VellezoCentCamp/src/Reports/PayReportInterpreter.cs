/*
 * Turns an amount of pay into one localized, colored message that names the player, or returns
 * null when no pay was received.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Camp.Registers;
using UnityEngine;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.Opinions;

namespace Vellezo.Cent.Camp.Reports
{
    public class PayReportInterpreter : ScriptableObject
    {
        [SerializeField] LocalizableText payMessage;
        [SerializeField] TextColorConverter colorant;
        [SerializeField] SharedColor messageColor;

        [Space]
        [SerializeField] EntityAccessor entityAccessor;

        public string PayReport(int payReceived)
        {
            // Zero pay gives null rather than an empty message, so callers must handle a null
            // result; a negative amount still produces a message.
            if (payReceived == 0)
            {
                return null;
            }

            // The localized template gets the player's name as PAR1 and the amount as PAR2, and
            // only then is the finished text colored with messageColor.
            var parameterSetter = new LocalizationParameterSetter(payMessage.GetLocalizedText());

                parameterSetter.SetParam("PAR1", entityAccessor.GetPlayerAccessor().GetName());
                parameterSetter.SetParam("PAR2", payReceived);

            string result = colorant.ColorText(parameterSetter.Text, messageColor.Color);

            return result;
        }

        private void OnValidate()
        {
        }
    }
}
