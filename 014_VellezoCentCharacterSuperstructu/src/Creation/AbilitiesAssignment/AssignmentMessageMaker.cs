/*
 * Builds the localized introduction message for ability assignment by putting a lower and an upper
 * limit into a text asset set in the Unity inspector.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment
{
    public class AssignmentMessageMaker : ScriptableObject
    {
        [SerializeField]
        private LocalizableText messageIntro;


        /// <summary>
        /// Localizes the intro text, then sets PAR1 to lowerLimit and PAR2 to upperLimit.
        /// </summary>
        public string MakeIntro(int lowerLimit, int upperLimit)
        {
            var output = new LocalizationParameterSetter(messageIntro.GetLocalizedText());
            output.SetParam("PAR1", lowerLimit);
            output.SetParam("PAR2", upperLimit);
            return output.Text;
        }

        void OnValidate()
        {
        }
    }
}
