/*
 * A Unity asset that fills the PAR1 placeholder of an instructions template with the number of
 * picks allowed, formatted by ReadableValue.NumberToString, and returns the resulting text.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class TierInstructionsComposer : ScriptableObject
    {
        public string ComposeInstructions(string instructionsTemplate, int picksAllowed)
        {
            LocalizationParameterSetter parameterSetter = new LocalizationParameterSetter(instructionsTemplate);
            parameterSetter.SetParam("PAR1", ReadableValue.NumberToString(picksAllowed, false));
            return parameterSetter.Text;
        }
    }
}
