/*
 * Unity asset holding one decoration's editable data: an identifier, an icon, a localized name and
 * default reason, an importance value, and three opinion bonuses. Designers create instances from
 * the asset menu, and the game reads them only through the read-only properties below. The two
 * text properties call GetLocalizedText each time they are read, so nothing localized is cached on
 * the asset.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    [CreateAssetMenu(fileName = "Decoration", menuName = "Cent/Decorations/Decoration Data")]
    public class Decoration : ScriptableObject
    {
        [SerializeField]
        [Tooltip("Decoration identifier")]
        private string id = default;
        [SerializeField]
        [Tooltip("The graphic representation of this decoration")]
        private Sprite icon = default;
        [SerializeField]
        [Tooltip("The name of the decoration")]
        private LocalizableText decorationName = default;
        [SerializeField]
        [Tooltip("default reason for the decoration")]
        private LocalizableText defaultReason = default;
        [SerializeField]
        [Tooltip("The higher the value, the more important the decoration")]
        private int value = default;
        [SerializeField]
        [Tooltip("Bonus to Caesar's Opinion")]
        private int opinionCaesar = default;
        [SerializeField]
        [Tooltip("Bonus to Caesar's Opinion if a Century Person wins this decoration")]
        private int opinionCaesarSubordinate = 0;
        [SerializeField]
        [Tooltip("Bonus to Troop's Opinion")]
        private int opinionTroop = default;

        public Sprite Icon => icon;
        public string Id => id;
        /// <summary>
        /// Resolved on every read, so each access makes a fresh GetLocalizedText call.
        /// </summary>
        public string DecorationName => decorationName.GetLocalizedText();
        public string DefaultReason => defaultReason.GetLocalizedText();
        public int Value => value;
        public int OpinionCaesar => opinionCaesar;
        public int OpinionCaesarSubordinate => opinionCaesarSubordinate;
        public int OpinionTroop => opinionTroop;

        private void OnValidate()
        {
        }
    }
}
