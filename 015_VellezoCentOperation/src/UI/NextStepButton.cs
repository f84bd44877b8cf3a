using Vellezo.Cent.Common.UI;

using System;

using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Operation.UI
{
	/// <summary>
	/// Toggles the Activity/Inactivity of the button that makes the transition to the next Section
	/// and informs of the event that happens when the button is cliked
	/// </summary>
	public class  NextStepButton: MonoBehaviour
	{
		[SerializeField] Button btnNextStep;
		[SerializeField] ValidationOutputNextStep validationComposer;
		[SerializeField] ValidationVisibility validationVisibility;

		public event EventHandler NextStepRequested;

		public void SetAllowed(NextStepAllowed allowedStatus)
		{
			// The composer is given the status first, so its messages match the state of the
			// button.
			bool isNextAllowed = EvaluateAllowed(allowedStatus);
			btnNextStep.interactable = isNextAllowed;
			// Validation messages are shown only while the button is disabled.
			validationVisibility.SetVisibility(!isNextAllowed);
		}

		public void HideButton()
		{
			btnNextStep.gameObject.SetActive(false);
		}

		private void Awake()
		{
			// The listener is added once in Awake and never removed; it lives as long as the
			// button.
			btnNextStep.onClick.AddListener(OnNextStepRequest);
		}

		private void OnNextStepRequest()
		{
			NextStepRequested?.Invoke(this, null);
		}

		private bool EvaluateAllowed(NextStepAllowed allowedStatus)
		{
			validationComposer.RegisterStatus(allowedStatus);
			return allowedStatus.IsNextTurnAllowed;
		}

		private void OnValidate()
		{
		}
	}
}
