/*
 * Connects a Continue button and a Cancel button to the navigation events of ICreationNavigator,
 * and holds the single CreationDataKit shared by the creation steps. Awake wires each button click
 * to a private handler, which raises ContinueRequested or CancelRequested with this component as
 * sender. DataKit stays null until InitCreationDataOnFirstOpening is first called.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation
{
	public class CreationNavigator : MonoBehaviour, ICreationNavigator
	{
		[SerializeField]
		private Button btnContinue;
		[SerializeField]
		private Button btnCancel;

		private CreationDataKit dataKit;

		#region ICreationNavigator
		public event EventHandler ContinueRequested;
		public event EventHandler CancelRequested;

		public void SetEnableContinue(bool enable)
		{
			btnContinue.interactable = enable;
		}

		/// <summary>
		/// Null until InitCreationDataOnFirstOpening has run, so readers must not use it before the
		/// first opening.
		/// </summary>
		public CreationDataKit DataKit => dataKit;

		/// <summary>
		/// Only the first opening sets the data up; later calls keep it.
		/// </summary>
		public void InitCreationDataOnFirstOpening(CenturionRankTable centurionRankTable)
		{
			if (dataKit == null)
			{
				dataKit = new CreationDataKit(centurionRankTable);
			}
		}
		#endregion

		private void Awake()
		{
			// Both events pass null as EventArgs, so handlers must not read their second argument.
			btnContinue.onClick.AddListener(Continue);
			btnCancel.onClick.AddListener(Cancel);
		}

		private void Continue()
		{
			ContinueRequested?.Invoke(this, null);
		}

		private void Cancel()
		{
			CancelRequested?.Invoke(this, null);
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
