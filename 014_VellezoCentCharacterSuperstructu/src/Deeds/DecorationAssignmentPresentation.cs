/*
 * Immutable row describing one applied decoration for the award view: recipient name, description
 * text, icon, and the Caesar and Troop opinion gains. DecorationAssignmentModel fills it with the
 * decoration's default reason as the description and a Troop gain of 0 for non-player recipients.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public class DecorationAssignmentPresentation
    {
        private string characterName;
        private string decorationDescription;
        private int opinionCaesar;
        private int opinionTroop;
        private Sprite decorationIcon;

        /// <summary>
        /// Parameter order differs from field order: the icon comes before the two opinion values.
        /// </summary>
        public DecorationAssignmentPresentation(string characterName, string decorationDescription, Sprite decorationIcon,
            int opinionCaesar, int opinionTroop)
        {
            this.characterName = characterName;
            this.decorationDescription = decorationDescription;
            this.opinionCaesar = opinionCaesar;
            this.opinionTroop = opinionTroop;
            this.decorationIcon = decorationIcon;
        }

        public string CharacterName => characterName;
        public string DecorationDescription => decorationDescription;
        public Sprite DecorationIcon => decorationIcon;
        public int OpinionCaesar => opinionCaesar;
        public int OpinionTroop => opinionTroop;
    }
}
