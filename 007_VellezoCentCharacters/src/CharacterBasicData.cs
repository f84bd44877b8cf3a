/*
 * Holds the identity and presentation data that a Character copies once in its constructor: id,
 * name, avatar, an optional description and whether it belongs to the player unit.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Characters {
    public class CharacterBasicData : ICharacterBasicData {

        private readonly long charId;
        private readonly ICharacterName charName;
        private readonly Sprite avatar;
        private bool belongsToPlayerUnit;
        private LocalizableText description;


        /// <summary>
        /// The player-unit flag starts false and the description null; set them through the
        /// properties before building the Character, since it reads them only once.
        /// </summary>
        public CharacterBasicData(long charId, ICharacterName charName, Sprite avatar) {
            this.charId = charId;
            this.charName = charName;
            this.avatar = avatar;
            belongsToPlayerUnit = false;
        }


        public long CharId => charId;


        public ICharacterName CharName => charName;


        public Sprite Avatar => avatar;


        public bool BelongsToPlayerUnit {
            get => belongsToPlayerUnit;
            set => belongsToPlayerUnit = value;
        }

        public LocalizableText Description {
            get => description;
            set => description = value;
        }
    }
}
