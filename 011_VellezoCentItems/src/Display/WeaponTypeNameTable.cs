/*
 * Asset mapping each weapon skill type to a localizable skill name.
 */
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Items.Display
{
    public class WeaponTypeNameTable : ScriptableObject, IWeaponTypeNameTable
    {
        /// <summary>
        /// Holds one serialized text per case of NameByWeaponType. The tooltips label these fields
        /// in the inspector.
        /// </summary>
        [SerializeField] [Tooltip("Short sword skill name")]
        private LocalizableText shortSword;

        [SerializeField] [Tooltip("Long Sword skill name")]
        private LocalizableText longSword;

        [SerializeField] [Tooltip("Polearm skill name")]
        private LocalizableText polearm;

        [SerializeField] [Tooltip("Ace/Mace skill name")]
        private LocalizableText axeMace;

        [SerializeField] [Tooltip("Javelin skill name")]
        private LocalizableText javelin;

        /// <summary>
        /// Each handled skill type reads its own serialized text at call time. Any enum value
        /// without a case here falls to default and yields an empty string rather than throwing, so
        /// callers get a blank label.
        /// </summary>
        public string NameByWeaponType(WeaponSkillType wpnType)
        {
            switch (wpnType)
            {
                case WeaponSkillType.ShortSword:
                    return shortSword.GetLocalizedText();
                case WeaponSkillType.LongSword:
                    return longSword.GetLocalizedText();
                case WeaponSkillType.Polearm:
                    return polearm.GetLocalizedText();
                case WeaponSkillType.AxeMace:
                    return axeMace.GetLocalizedText();
                case WeaponSkillType.Javelin:
                    return javelin.GetLocalizedText();
                default:
                    return string.Empty;
            }
        }

        private void OnValidate() {
        }
    }
}
