/*
 * Shows a century's remaining men together with a warning or danger icon. LoadCenturySize hides
 * both icons, shows the current count and subscribes to the size's RemainingMenChanged event. Each
 * change refreshes the text and passes the change to the warning system, whose WarningRequired and
 * DangerRequired events decide which icon is visible. UnloadCenturySize drops the subscription and
 * is also called from OnDestroy.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.GlobalVars;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturySizeDisplay : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtCurrentSize = null;
		[Space]
		[SerializeField]
		[Tooltip("If true, warnings will be generated when the Century Size is loaded, else they will be generated only when a change happens")]
		private bool warnOnLoad = false;
		[SerializeField]
		private CenturySizeWarning warningSystem = null;
		[Space]
		[SerializeField]
		private Image imgWarning = null;
		[SerializeField]
		private Image imgDanger = null;


		private CenturySize currentSize;


		public void LoadCenturySize(CenturySize size)
		{
			imgWarning.gameObject.SetActive(false);
			imgDanger.gameObject.SetActive(false);

			currentSize = size;
			RefreshSize();

			currentSize.RemainingMenChanged += Size_RemainingMenChanged;

			// With warnOnLoad off, both icons stay hidden until the first size change reaches the
			// warning system.
			if (warnOnLoad)
			{
				warningSystem.CheckByCurrentSize(size);
			}
		}

		public void UnloadCenturySize()
		{
			// Returns early when nothing is loaded, so a second call, or the call from OnDestroy
			// after an explicit unload, does nothing.
			if (currentSize == null)
			{
				return;
			}

			currentSize.RemainingMenChanged -= Size_RemainingMenChanged;
			currentSize = null;
		}

		private void Size_RemainingMenChanged(object sender, ValueChangeEventArgs<int> change)
		{
			RefreshSize();

			warningSystem.CheckBySizeChange(change);
		}

		/// <summary>
		/// The two icons exclude each other: showing one hides the other.
		/// </summary>
		private void WarningSystem_WarningRequired(object sender, System.EventArgs e)
		{
			imgWarning.gameObject.SetActive(true);
			imgDanger.gameObject.SetActive(false);
		}

		private void WarningSystem_DangerRequired(object sender, System.EventArgs e)
		{
			imgWarning.gameObject.SetActive(false);
			imgDanger.gameObject.SetActive(true);
		}

		/// <summary>
		/// The warning system's events stay subscribed for the component's whole life, independent
		/// of loading and unloading a size.
		/// </summary>
		private void Awake()
		{
			warningSystem.WarningRequired += WarningSystem_WarningRequired;
			warningSystem.DangerRequired += WarningSystem_DangerRequired;
		}

		private void OnDestroy()
		{
			warningSystem.WarningRequired -= WarningSystem_WarningRequired;
			warningSystem.DangerRequired -= WarningSystem_DangerRequired;
			UnloadCenturySize();
		}

		private void RefreshSize()
		{
			txtCurrentSize.SetText(ReadableValue.NumberToString(currentSize.RemainingMen));
		}

		private void OnValidate()
		{
			
		}
	}
}
