/*
 * Configurable asset that turns a morale number into a gameplay modifier and a localized
 * description, both taken from the tier that StatTierSettings assigns to that number.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class MoraleDecipherer : ScriptableObject
    {
        [SerializeField]
        StatTierSettings settings;

        public int GetMoraleModifier(int morale)
        {
            return GetTier(morale).Modifier;
        }

        public string GetMoraleDescription(int morale)
        {
            return GetTier(morale).GetLocalizedDescription();
        }

        /// <summary>
        /// Both public lookups go through this method, so the modifier and the description always
        /// come from the same tier.
        /// </summary>
        StatTier GetTier(int morale)
        {
            return settings.GetTier(morale);
        }

        void OnValidate()
        {
        }
    }
}
