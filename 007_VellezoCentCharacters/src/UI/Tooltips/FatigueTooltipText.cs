using System;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Tooltips {
	/// <summary>
	/// Contains a fatigue level and its related description. Created to be contained in a <see cref="FatigueTooltipTextSet"/>.
	/// </summary>
	[Serializable]
	public class FatigueTooltipText {

		[SerializeField] [Tooltip("The level of Fatigue")]
		private int level;

		[SerializeField] [Tooltip("The tooltip description text for this level of Fatigue")]
		private LocalizableText tooltipText;


		public int Level => level;


		public string TooltipText => tooltipText.GetLocalizedText();


		/// <summary>
		/// Negative levels count as invalid.
		/// </summary>
		public bool IsValid() => level >= 0 && tooltipText.IsValid();
	}
}
