/*
 * Asset that supplies localized display names for the non-ability stats (morale and its parts,
 * stability, fatigue, stress, health, stance) through INonAbilityNameTable.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class NonAbilityNameTable : ScriptableObject, INonAbilityNameTable
    {
        [SerializeField]
        LocalizableText moraleName;

        [SerializeField]
        LocalizableText basicMoraleName;

        [SerializeField]
        LocalizableText impetusName;

        [SerializeField]
        LocalizableText stabilityName;

        [SerializeField, Tooltip("Morale of the player's unity, used rarely in those circumstances when using just Morale could generate confusion with the player's Morale")]
        LocalizableText moraleTroopName;

        [Space]
        [SerializeField]
        LocalizableText fatigueName;

        [SerializeField]
        LocalizableText longTermFatigueName;

        [SerializeField]
        LocalizableText stressName;

        [Space]
        [SerializeField]
        LocalizableText healthName;

        [Space]
        [SerializeField]
        LocalizableText stanceName;

        /// <summary>
        /// Each property asks its LocalizableText for text on every read rather than caching it.
        /// </summary>
        public string Morale => moraleName.GetLocalizedText();

        public string BasicMorale => basicMoraleName.GetLocalizedText();

        public string Impetus => impetusName.GetLocalizedText();

        public string Stability => stabilityName.GetLocalizedText();

        public string MoraleTroop => moraleTroopName.GetLocalizedText();

        public string Fatigue => fatigueName.GetLocalizedText();

        public string LongTermFatigue => longTermFatigueName.GetLocalizedText();

        public string Stress => stressName.GetLocalizedText();

        public string Health => healthName.GetLocalizedText();

        public string Stance => stanceName.GetLocalizedText();

        void OnValidate()
        {
        }
    }
}
