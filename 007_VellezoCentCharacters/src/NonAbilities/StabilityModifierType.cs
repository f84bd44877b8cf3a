/*
 * Serializable definition of one kind of stability modifier: its id, its per-instance amount, its
 * localized description, and whether it is a comfort or cancels comforts.
 */
using Vellezo.Cent.Localization;
using System;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    [Serializable]
    public class StabilityModifierType
    {
        [SerializeField]
        string id;

        [SerializeField, Tooltip("Modifier applied for each instance of this stability modifier type")]
        int modifier;

        [SerializeField]
        LocalizableText description;

        [SerializeField, Tooltip("Whether this modifier is a comfort that can be negated by an active Comfort Denier")]
        bool isComfort;

        [SerializeField, Tooltip("Whether this modifier denies other modifiers marked as Comfort")]
        bool isComfortDenier;

        public string Id { get => id; }
        public string Description { get => description.GetLocalizedText(); }
        public int Modifier { get => modifier; }
        public bool IsComfort { get => isComfort; }
        public bool IsComfortDenier { get => isComfortDenier; }

        /// <summary>
        /// Requires a non-blank id, a valid description and a non-zero modifier, and rejects a type
        /// marked as both comfort and comfort denier.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(id) && description.IsValid() && modifier != 0 && (!isComfort || !isComfortDenier);
        }
    }
}
