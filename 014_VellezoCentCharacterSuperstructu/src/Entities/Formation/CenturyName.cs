using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    /// <summary>
    /// For giving the century its full and short name.
    /// </summary>
    public class CenturyName : ScriptableObject
    {
        /// <summary>
        /// Century supplies these texts to the unit name, NameFull and NameShort.
        /// </summary>
        [SerializeField]
        private LocalizableText nameFull;
        [SerializeField]
        private LocalizableText nameShort;

        public LocalizableText NameFull => nameFull;
        public LocalizableText NameShort => nameShort;

        private void OnValidate()
        {
            // Do nothing
        }
    }
}
