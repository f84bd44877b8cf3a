using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Tooltips {
	/// <summary>
	/// Contains a set of fatigue tooltips, one for every fatigue level. Tooltips can be retrieved by their level, returning the
	/// proper tooltip text.
	/// </summary>
	public class FatigueTooltipTextSet : ScriptableObject {

		[SerializeField]
		private FatigueTooltipText[] tooltipTexts;


		public string GetTextForLevel(int fatigueLevel) {
			// Takes the first entry with a matching level, so a duplicated level hides later
			// entries.
			FatigueTooltipText fatigueTooltipText = tooltipTexts.FirstOrDefault(tt => tt.Level == fatigueLevel);
			// A missing level logs a warning and yields empty text rather than throwing.
			if (fatigueTooltipText == null) {
				Debug.LogWarning($"Can't find tooltip text for Fatigue Level: {fatigueLevel}");
				return string.Empty;
			}
			return fatigueTooltipText.TooltipText;
		}


		private void OnValidate() {
		}

	}
}
