/*
 * Builds localized display strings for a decoration assignment by filling templates through
 * LocalizationParameterSetter. The description template comes from the presentation itself and
 * gets the character name. Both opinion lines reuse one serialized template and differ only in the
 * opinion name and value they insert.
 */
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Produces description texts about an decoration acquired by the player
    /// </summary>
    public class DecorationDescriptionProducer : ScriptableObject
    {
        [SerializeField] private LocalizableText genericAlterationXpTemplate = null;
        [SerializeField] private OpinionNameTable opinionNames = null;

        public string MakeDescription(DecorationAssignmentPresentation presentation)
        {
            var genericEvtDescription = new LocalizationParameterSetter(presentation.DecorationDescription);
            genericEvtDescription.SetParam("PAR1", presentation.CharacterName);

            return genericEvtDescription.Text;
        }

        /// <summary>
        /// Unlike the troop version, this method builds the text even when the change in Caesar's
        /// opinion is zero.
        /// </summary>
        public string MakeOpinionCaesarChange(DecorationAssignmentPresentation presentation)
        {
            var opinionCaesarDescription = new LocalizationParameterSetter(genericAlterationXpTemplate);
            opinionCaesarDescription.SetParam("NAME", opinionNames.Caesar.GetLocalizedText());
            opinionCaesarDescription.SetParam("VAL", ReadableValue.NumberToString(presentation.OpinionCaesar, true));
            return opinionCaesarDescription.Text;
        }

        public string MakeOpinionTroopChange(DecorationAssignmentPresentation presentation)
        {
            // A zero troop change gives an empty string, which lets callers leave that line out.
            // For example, OpinionTroop 0 returns "", while 3 goes on to fill NAME and VAL.
            if (presentation.OpinionTroop == 0)
            {
                return string.Empty;
            }

            var opinionTroopDescription = new LocalizationParameterSetter(genericAlterationXpTemplate);
            opinionTroopDescription.SetParam("NAME", opinionNames.Troop.GetLocalizedText());
            opinionTroopDescription.SetParam("VAL", ReadableValue.NumberToString(presentation.OpinionTroop, true));

            return opinionTroopDescription.Text;
        }

        private void OnValidate()
        {
        }
    }
}
