/*
 * Serializable entry that pairs an ability identifier with a full and a short localizable name, so
 * it can be edited inside inspector lists; the Translated properties resolve the localized text
 * each time they are read.
 */
using System;
using UnityEngine;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Characters.Abilities {
    [Serializable]
    public class AbilityNameCode {
        [SerializeField, Tooltip("Ability identifier")] 
        private string abilityId;
		[SerializeField]
        private LocalizableText fullName;
		[SerializeField] 
        private LocalizableText shortName;

        public string AbilityId { get { return abilityId; } }
		public LocalizableText FullName { get { return fullName; } }
		public LocalizableText ShortName { get { return shortName; } }
		/// <summary>
		/// Calls GetLocalizedText on every access; nothing is cached here.
		/// </summary>
		public string TranslatedName { get { return fullName.GetLocalizedText(); } }
		public string TranslatedShortName { get { return shortName.GetLocalizedText(); } }
    }
}
