/*
 * Builds one toggle per legionary inside a shared toggle group and reports the selected
 * legionary's id through LegionarySelected. Populate destroys any earlier toggles before creating
 * new ones. Each toggle's change listener, SetActivation and ForceRepeat all lead to
 * OnLegionarySelected, which reads the id from the first toggle in the list that is on.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities
{
	public class LegionarySelectionTab : MonoBehaviour
	{
		[SerializeField]
		private ToggleGroup tgpLegionaries = null;
		[SerializeField]
		private CharacterToggle tglLegionaryPrefab = null;
		[SerializeField]
		[Tooltip("The container of the legionary toggles")]
		private Transform container = null;
		[SerializeField]
		[Tooltip("Whether the first toggle of this tab must be set to on when the toggles are created")]
		private bool setFirstToggleOn = false;

		/// <summary>
		/// Holds the toggles created by the last Populate call. ClearToggles destroys their objects
		/// and empties the list, and IsPopulated is true only while the list has entries.
		/// </summary>
		private List<CharacterToggle> toggles = new List<CharacterToggle>();

		public event EventHandler<long> LegionarySelected;

		public bool IsPopulated => toggles.Count > 0;

		public void Populate(IEnumerable<CharacterLabelData> legionaries)
		{
			ClearToggles();

			// Only the first legionary can start on, because shouldBeOn is false after the first
			// pass. With three legionaries and setFirstToggleOn true, the toggles start on, off,
			// off.
			bool shouldBeOn = setFirstToggleOn;
			foreach (var legionary in legionaries)
			{
				// Listener is added and the toggle listed before isOn is set, so turning the first
				// toggle on already raises LegionarySelected during Populate.
				var toggle = Instantiate(tglLegionaryPrefab, container);
				toggle.SetCharacter(legionary.Id, legionary.Name);
				toggle.Toggle.group = tgpLegionaries;
				toggle.Toggle.onValueChanged.AddListener(
					isActive => ToggleChanged(isActive));
				toggles.Add(toggle);
				toggle.Toggle.isOn = shouldBeOn;
				shouldBeOn = false;
			}
		}

		public void SetActivation(bool isActive)
		{
			gameObject.SetActive(isActive);

			// Re-announces the current selection when the tab is shown, so listeners get an id
			// even if no toggle changed. A hidden or empty tab raises nothing.
			if (IsPopulated && isActive)
			{
				OnLegionarySelected();
			}
		}

		public void ForceRepeat()
		{
			if (IsPopulated && gameObject.activeInHierarchy)
			{
				OnLegionarySelected();
			}
		}

		/// <summary>
		/// A toggle turning off leads to no event; only a toggle turning on reports a selection.
		/// </summary>
		private void ToggleChanged(bool isActive)
		{
			if (isActive)
			{
				OnLegionarySelected();
			}
		}

		private void OnLegionarySelected()
		{
			// If no toggle is on, for example when setFirstToggleOn is false and nothing has been
			// picked, no event is raised.
			var selectedLegionary = toggles.FirstOrDefault(t => t.Toggle.isOn);
			if (selectedLegionary != null)
			{
				LegionarySelected?.Invoke(this, selectedLegionary.CharacterId);
			}
		}

		private void ClearToggles()
		{
			foreach (var toggle in toggles)
			{
				Destroy(toggle.gameObject);
			}
			toggles.Clear();
		}

		private void OnValidate()
		{
			
		}
	}

}
