/*
 * Runs the nurturing part of person generation. It shows the score and enables the advice button
 * only when the option is eligible and the score is below the maximum. It asks for confirmation in
 * a modal before raising AdviceSelected, then shows the bonus, the penalty and a cap reminder.
 * Eligibility and improvability are stored on validationComposer. Both setters end in
 * RefreshAdviceInteractable, so they can be called in either order. SetNurturingScore should run
 * before DisplayAdviceConsequence, because the cap check reads the score and maximum it stores.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People {
    public class GenerateNurturingView : MonoBehaviour {
        
		#region Events
		
		/// <summary>
		/// Raised with null event args, only after the player accepts the advice modal.
		/// </summary>
		public event EventHandler AdviceSelected;

		#endregion
		#region Inspector fields
		
		[SerializeField] private Button btnAdvice;
		
		[SerializeField] private Transform panelAdviceBonus;
		[SerializeField] private TMP_Text txtNurturingScore;
		[SerializeField] private TMP_Text txtAdviceBonus;
		[SerializeField] private TMP_Text txtMaxReminder;
		[SerializeField] private LocalizableText maxReminderTemplate;
		[SerializeField] private TMP_Text txtAdvicePenalty;
		[SerializeField] private LocalizableText advicePenaltyMessageTemplate;
		
		[Header("Modal confirm")]
		[SerializeField] private ModalConfirmFactory adviceConfirmFactory;
		
		[SerializeField] private ConfirmData adviceConfirmData;
		
		[SerializeField] private AdviceConfiguration adviceSettings;
		
		[Header("Validation")]
		[SerializeField] private ValidationOutputAdvice validationComposer;
		
		[SerializeField] private ValidationVisibility validationVisibility;
		
		#endregion
		#region Fields
		
		/// <summary>
		/// The last score and maximum passed to SetNurturingScore. DisplayAdviceConsequence reads
		/// them to decide whether the bonus overshoots the cap.
		/// </summary>
		private int nurturingScore;
		private int maxNurturingScoreAllowed;
		
		#endregion
		#region Methods
		
		#region Public methods
		
		/// <summary>
		/// Besides showing or hiding the advice button, this hides the bonus panel and the penalty
		/// text, so no consequence is shown before advice is taken.
		/// </summary>
		public void InitAdviceActivation(bool isActive) {
			btnAdvice.gameObject.SetActive(isActive);
			
			panelAdviceBonus.gameObject.SetActive(false);
			txtAdvicePenalty.gameObject.SetActive(false);
		}
		
		public void SetEligibility(bool isEligible) {
			validationComposer.IsOptioEligible = isEligible;
			
			RefreshAdviceInteractable();
		}
		
		public void SetNurturingScore(int score, int maxScoreAllowed) {
			this.nurturingScore = score;
			this.maxNurturingScoreAllowed = maxScoreAllowed;

			
			txtNurturingScore.SetText(ReadableValue.NumberToString(nurturingScore));
			
			// A score equal to the maximum counts as not improvable. With score 10 and max 10 the
			// button is disabled.
			validationComposer.IsNurturingImprovable = nurturingScore < maxScoreAllowed;			
			
			RefreshAdviceInteractable();
		}
		
		public void DisplayAdviceConsequence(int bonus, int penalty) {
			panelAdviceBonus.gameObject.SetActive(true);
			
			txtAdviceBonus.SetText(ReadableValue.NumberToString(bonus, prependPlus:true));
			
			// Example: score 8, bonus 4, max 10 gives 12 > 10, so the reminder shows max 10. Score
			// 6 with bonus 4 gives exactly 10, so the reminder is not activated here.
			if (nurturingScore + bonus > maxNurturingScoreAllowed) {
				LocalizationParameterSetter lpsMax = new LocalizationParameterSetter(maxReminderTemplate.GetLocalizedText());
				// The PAR1 placeholder in the localized template is filled with the maximum score.
				lpsMax.SetParam("PAR1", maxNurturingScoreAllowed);
				txtMaxReminder.SetText(lpsMax.Text);
				txtMaxReminder.gameObject.SetActive(true);
			}
			
			txtAdvicePenalty.gameObject.SetActive(true);			
			
			LocalizationParameterSetter lpsPenalty = new LocalizationParameterSetter(advicePenaltyMessageTemplate.GetLocalizedText());
			lpsPenalty.SetParam("PAR1", penalty);
			txtAdvicePenalty.SetText(lpsPenalty.Text);
		}
		
		#endregion
		
		#region Private methods
		
		void Awake() {
			btnAdvice.onClick.AddListener(OnAdvicePressed);
		}
		
		/// <summary>
		/// A click does not raise AdviceSelected directly. It opens a modal whose OK action is
		/// OnAdviceConfirmed, so cancelling the modal changes nothing.
		/// </summary>
		void OnAdvicePressed() {
			ConfirmInitializer ci = new ConfirmInitializer(adviceConfirmData) {
				OkAction = OnAdviceConfirmed
			};
			
			adviceConfirmFactory.MakeModalConfirm(ci);
		}
		
		void OnAdviceConfirmed() {
			// The button is hidden once advice is confirmed, so the advice cannot be chosen a
			// second time from this view.
			btnAdvice.gameObject.SetActive(false);
			AdviceSelected?.Invoke(this, null);			
		}
		
		void RefreshAdviceInteractable() {
			btnAdvice.interactable = validationComposer.IsOptioEligible && validationComposer.IsNurturingImprovable;
			// The validation output is visible exactly when the button is not interactable, so a
			// disabled button always comes with its reason shown.
			validationVisibility.SetVisibility(!btnAdvice.interactable);
		}
		
		#endregion
		
		// OnValidate is called in editor typing, no matter if the game is running or not
        private void OnValidate() {
        }

		#endregion
	}
}
