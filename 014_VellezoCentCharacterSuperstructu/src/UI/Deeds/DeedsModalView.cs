/*
 * Modal showing a character's deeds: name, wounded enemies and decorations. Raw collections are
 * turned into presentation objects by DeedsPresenter before reaching the sub-displays. The close
 * button raises DestroyRequested for the fade-out handler, and Destroy then removes the gameObject
 * without raising any further event.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.Common.UI.Fading;
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Deeds
{

	public class DeedsModalView : MonoBehaviour, IFadeoutDestroyable, IDeedsView
	{
		[SerializeField]
		private TMP_Text txtCharacterName;
		[SerializeField]
		private WoundedEnemiesDisplay enemiesDisplay;
		[SerializeField]
		private DecorationsDisplay decorationsDisplay;
		[SerializeField]
		private Button btnClose;

		#region IFadeoutDestroyable
		public event EventHandler DestroyRequested;
		#endregion

		#region IDeedsView
		public void DisplayCharacterName(string characterName)
		{
			txtCharacterName.SetText(characterName);
		}

		public void DisplayWoundedEnemies(IReadOnlyCollection<WoundedEnemy> woundedEnemies)
		{
			// Conversion to presentation data, including ordering and totals, happens in
			// DeedsPresenter, so WoundedEnemiesDisplay only lays out rows.
			enemiesDisplay.DisplayEnemies(DeedsPresenter.MakeWoundedEnemies(woundedEnemies));
		}

		public void DisplayDecorations(IReadOnlyCollection<DecorationQuantity> quantities)
		{
			decorationsDisplay.DisplayDecorations(DeedsPresenter.MakeDecorationCase(quantities));
		}

		public void Destroy()
		{
			Destroy(gameObject);
		}
		#endregion

		private void Awake()
		{
			btnClose.onClick.AddListener(Close);
		}

		private void Close()
		{
			DestroyRequested?.Invoke(this, null);
		}



		#region Editor operations
		private void OnValidate()
		{
		}
		#endregion
	}
}
