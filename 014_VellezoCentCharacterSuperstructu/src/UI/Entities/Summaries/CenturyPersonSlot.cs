/*
 * Serves as the base slot showing one legionary's name and valor, with buttons for details, deeds
 * and nickname. LoadLegionary stores the character id and shows the buttons. Each button raises a
 * request event carrying that id, and only while an id is held. Subclasses call SetSlotStatus to
 * show or hide the whole content of an empty slot. They can also read isChangeDisallowed, which
 * DisableChanges sets and which nothing in this class clears.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Modal;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public abstract class CenturyPersonSlot : MonoBehaviour
	{
		protected bool isChangeDisallowed = false;

		[SerializeField]
		private TMP_Text txtName = null;
		[SerializeField]
		private TMP_Text txtValor = null;

		[SerializeField]
		[Tooltip("The panel containing the whole Valor row (title and value) on the slot")]
		private Transform panelValor = null;

		[Space]
		[SerializeField]
		private Button btnDetailsOpener = null;
		[SerializeField]
		private Button btnDeedsOpener = null;
		[SerializeField]
		private Button btnNickname = null;

		/// <summary>
		/// Stays null until LoadLegionary runs, and the click handlers check it before raising any
		/// event. SetSlotStatus does not change it.
		/// </summary>
		private long? individualId = null;


		public event EventHandler<long> PersonDetailsRequested;
		public event EventHandler<long> PersonDeedsRequested;
		public event EventHandler<long> NicknameEditorRequested;

		public void DisableChanges()
		{
			isChangeDisallowed = true;
		}

		protected void LoadLegionary(Legionary legionary)
		{
			individualId = legionary.ContainedCharacter.Id;
			txtName.SetText(legionary.ContainedCharacter.Name);
			// Valor is shown as its level number, formatted by ReadableValue.
			txtValor.SetText(ReadableValue.NumberToString(legionary.Valor.GetLevel()));
			btnDetailsOpener.gameObject.SetActive(true);
			btnDeedsOpener.gameObject.SetActive(true);
			btnNickname.gameObject.SetActive(true);
		}

		/// <summary>
		/// Besides the buttons, this also shows or hides the name text and the whole valor panel.
		/// </summary>
		protected virtual void SetSlotStatus(bool isEmpty)
		{
			txtName.gameObject.SetActive(!isEmpty);
			panelValor.gameObject.SetActive(!isEmpty);
			btnDetailsOpener.gameObject.SetActive(!isEmpty);
			btnDeedsOpener.gameObject.SetActive(!isEmpty);
			btnNickname.gameObject.SetActive(!isEmpty);
		}

		protected virtual void Awake()
		{
			btnDetailsOpener.onClick.AddListener(OpenDetails);
			btnDeedsOpener.onClick.AddListener(OpenDeeds);
			btnNickname.onClick.AddListener(OpenNickname);

			// Buttons start hidden unless LoadLegionary ran before Awake. This happens when the
			// slot's object starts inactive and is loaded before its first activation, since Unity
			// calls Awake only on activation.
			if (!individualId.HasValue)
			{
				btnDetailsOpener.gameObject.SetActive(false);
				btnDeedsOpener.gameObject.SetActive(false);
				btnNickname.gameObject.SetActive(false);
			}
		}

		private void OpenDetails()
		{
			if (individualId.HasValue)
			{
				PersonDetailsRequested?.Invoke(this, individualId.Value);
			}
		}

		private void OpenDeeds()
		{
			if (individualId.HasValue)
			{
				PersonDeedsRequested?.Invoke(this, individualId.Value);
			}
		}

		private void OpenNickname()
		{
			if (individualId.HasValue)
			{
				NicknameEditorRequested?.Invoke(this, individualId.Value);
			}
		}

		protected virtual void OnValidate()
		{
			
		}
	}
}
