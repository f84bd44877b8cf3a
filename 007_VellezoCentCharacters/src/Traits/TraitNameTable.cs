/*
 * Unity asset holding the localizable name of each of the four traits, set in the inspector and
 * read through ITraitNameTable. TraitSetFactory attaches these names to the traits it builds.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Characters.Traits
{
    public class TraitNameTable : ScriptableObject, ITraitNameTable
    {
        [SerializeField]
        LocalizableText valorName;
        public LocalizableText Valor => valorName;
        [SerializeField]
        LocalizableText humanitasName;
        public LocalizableText Humanitas => humanitasName;
        [SerializeField]
        LocalizableText integrityName;
        public LocalizableText Integrity => integrityName;
        [SerializeField]
        LocalizableText religionName;
        public LocalizableText Religion => religionName;

        private void OnValidate()
        {
        }
    }
}
