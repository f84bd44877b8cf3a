/*
 * Turns a player toggle and a troop toggle into PlayerSelected and CenturySelected events. Awake
 * wires both toggles to OnTabSelected, which checks the player toggle first, so if both are on
 * only PlayerSelected is raised.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities
{
	public class MainEntitySelector : MonoBehaviour, CharacterSuperstructure.Entities.IMainEntitySelector
	{
		[SerializeField]
		private Toggle tglPlayer = null;
		[SerializeField]
		private Toggle tglTroop = null;

		public event EventHandler PlayerSelected;
		public event EventHandler CenturySelected;

		/// <summary>
		/// Raises the event for whichever toggle is already on, without waiting for a toggle to
		/// change value.
		/// </summary>
		public void OnInitialOpening()
		{
			OnTabSelected(true);
		}

		public void DisableCenturySelection()
		{
			tglTroop.interactable = false;
		}

        private void Awake()
		{
			void AddToggleListener(Toggle toggle)
			{
				toggle.onValueChanged.AddListener(
					isActive => OnTabSelected(isActive));
			}

			AddToggleListener(tglPlayer);
			AddToggleListener(tglTroop);
		}

		private void OnTabSelected(bool isActive)
		{
			if (!isActive)
				return;

			if (tglPlayer.isOn)
			{
				PlayerSelected?.Invoke(this, null);
			}
			else if (tglTroop.isOn)
			{
				CenturySelected?.Invoke(this, null);
			}
		}

		private void OnValidate()
		{
			
		}
    }
}
