/*
 * Presents the tiered ability selection for generating a person. It holds thirteen attribute and
 * skill selectors, per-tier instructions with a pick limit, projected and final ability displays,
 * and the nurturing advice panel. The view only raises events (confirm, selectors hidden,
 * generate, revert, destroy, advice) and reacts to public calls from its controller; it does not
 * compute the generation. Per tier, SetNewTierDisplay sets the text and limit, and Confirm freezes
 * the selected selectors. Hide and show fades animate between tiers, FinalGenerationAvailable
 * locks the selectors, and DisplayFinalAbilities fades in the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Characters.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People {
    public class PersonGenerationView : MonoBehaviour, IPersonGenerationView, IFadeoutDestroyable {
        
		#region Inspector fields
		
		[SerializeField] private TMP_Text txtTitle;
		
		[SerializeField] private PersonGenerationTitleMaker titleMaker;
		
		[Space]
		[SerializeField] private GenerateNurturingView nurturingView;
		[SerializeField] private SimpleAttributesView attributesDisplay;
		[SerializeField] private SimpleLegionarySkillsView skillsDisplay;
		
		[Space]
		[SerializeField] private SimpleAttributesView finalAttributesDisplay;
		[SerializeField] private SimpleLegionarySkillsView finalSkillsDisplay;
		
		[SerializeField] private Transform desiderataContainer;
		[SerializeField] private TMP_Text txtRankDesiderata;
		
		[Space]
		[SerializeField] private AbilitiesRangeTextComposer abilitiesRangeTextComposer;
		
		[SerializeField] private AttributesToText finalAttributesTextComposer;
		[SerializeField] private SkillsToText finalSkillsTextComposer;
		
		
		[Space]
		[SerializeField] private TMP_Text txtInstructions;
		
		[SerializeField] [Tooltip("Instructions shown when the selection of all Abilities has been completed")] private LocalizableText selectionDoneInstructions;
		
		[SerializeField] private TierInstructionsComposer instructionsComposer;
		
		
		[Space]
		[SerializeField] private AbilityToTierSelector selectorStrength;
		[SerializeField] private AbilityToTierSelector selectorConstitution;
		[SerializeField] private AbilityToTierSelector selectorEndurance;
		[SerializeField] private AbilityToTierSelector selectorQuickness;
		[SerializeField] private AbilityToTierSelector selectorCoordination;
		[SerializeField] private AbilityToTierSelector selectorCharisma;
		[SerializeField] private AbilityToTierSelector selectorAwareness;
		[SerializeField] private AbilityToTierSelector selectorIntellect;
		[SerializeField] private AbilityToTierSelector selectorBravery;
		[SerializeField] private AbilityToTierSelector selectorSword;
		[SerializeField] private AbilityToTierSelector selectorShield;
		[SerializeField] private AbilityToTierSelector selectorJavelin;
		[SerializeField] private AbilityToTierSelector selectorDiscipline;
		
		[Space]
		[SerializeField] private MultiToggleGroup mtgSelectors;
		
		[Space]
		[SerializeField] private PlainFader faderSelectors;
		[SerializeField] private CanvasGroup cgSelectors;
		
		[SerializeField] private PlainFader faderArrowToResult;
		[SerializeField] private PlainFader faderFinalResult;
		
		[Space]
		[SerializeField] [Tooltip("The button used to cancel the current generation")] private Button btnCancel;
		
		[SerializeField] private Button btnConfirm;
		[SerializeField] private Button btnGenerate;
		
		[SerializeField] [Tooltip("The button used to close the view after the generation is completed")] private Button btnFinish;
		
		[SerializeField] [Tooltip("The panel containing the final button to generate the Character")] private PlainFader faderGenerationPanel;
		
		[Space]
		[SerializeField] private ModalConfirmFactory confirmFactory;
		
		[SerializeField] private ConfirmData cancelConfirmData;
		#endregion
		#region Properties
		
		/// <summary>
		/// The same selector fields are exposed through the interface for the controller and walked
		/// directly by FreezeSelected.
		/// </summary>
		public IAbilityToTierSelector SelectorStrength => selectorStrength;
		public IAbilityToTierSelector SelectorConstitution => selectorConstitution;
		public IAbilityToTierSelector SelectorEndurance => selectorEndurance;
		public IAbilityToTierSelector SelectorQuickness => selectorQuickness;
		public IAbilityToTierSelector SelectorCoordination => selectorCoordination;
		public IAbilityToTierSelector SelectorCharisma => selectorCharisma;
		public IAbilityToTierSelector SelectorAwareness => selectorAwareness;
		public IAbilityToTierSelector SelectorIntellect => selectorIntellect;
		public IAbilityToTierSelector SelectorBravery => selectorBravery;
		public IAbilityToTierSelector SelectorSword => selectorSword;
		public IAbilityToTierSelector SelectorShield => selectorShield;
		public IAbilityToTierSelector SelectorJavelin => selectorJavelin;
		public IAbilityToTierSelector SelectorDiscipline => selectorDiscipline;
		#endregion
		#region Events
		public event EventHandler DestroyRequested;
		public event EventHandler RevertAllRequested;
		
		/// <summary>
		/// Subscriptions are forwarded to the nurturing view's event, so handlers receive the
		/// GenerateNurturingView as sender, not this view.
		/// </summary>
		public event EventHandler AdviceSelected {
			add {
				nurturingView.AdviceSelected += value;
			}
			remove {
				nurturingView.AdviceSelected -= value;
			}
		}
		
		public event EventHandler TierAssignmentConfirmed;
		public event EventHandler SelectorsHidden;
		public event EventHandler GenerationRequested;
		#endregion
		#region Methods
		
		#region Public methods
		
		/// <summary>
		/// A null rank means generation without a rank: the title is still made from null, the
		/// advice button is hidden and the desiderata container is hidden. The early return leaves
		/// the desiderata text untouched.
		/// </summary>
		public void InitCreationType(IPrincipalisRank rank) {
			txtTitle.SetText(titleMaker.MakeTitle(rank));
			
			nurturingView.InitAdviceActivation(rank != null);
			
			if (rank == null) {
				desiderataContainer.gameObject.SetActive(false);
				return;
			}

			txtRankDesiderata.SetText(rank.RankDesiderata);
		}
		
		public void SetAdviceEligile(bool isEligible) {
			nurturingView.SetEligibility(isEligible);
		}
		
		public void DisplayAdviceConsequence(AdviceConsequence adviceConsequence) {
			nurturingView.DisplayAdviceConsequence(adviceConsequence.NurturingBonus, adviceConsequence.OpinionPenalty);
		}
		
		public void SetNurturingScore(int score, int maxScoreAllowed) {
			nurturingView.SetNurturingScore(score, maxScoreAllowed);
		}
		
		public void HideSelectors() {
			StartCoroutine(DepictHideSelectors());
		}
		
		public void ShowSelectors() {
			StartCoroutine(DepictShowSelectors());
		}
		
		public void SetNewTierDisplay(string instructions, int picksAllowed) {
			// The same picksAllowed goes to the instruction text and to the toggle group's limit,
			// so the text and the allowed picks stay in step.
			txtInstructions.SetText(instructionsComposer.ComposeInstructions(instructions, picksAllowed));
			
			mtgSelectors.SetLimit(picksAllowed);
		}
		
		public void DisplayAttributes(AbilitySelectionProjectionSet abilitySelectionProjections) {
			// The projection set supplies both the selection ranges and the century attributes the
			// ranges are shown against.
			TextAttributeSet textAttributes = abilitiesRangeTextComposer.GetAttributes(abilitySelectionProjections, abilitySelectionProjections.CenturyAttributes);
			attributesDisplay.DisplayAttributes(textAttributes);
		}
		
		public void DisplaySkills(AbilitySelectionProjectionSet abilitySelectionProjections) {
			TextSkillSet textSkills = abilitiesRangeTextComposer.GetSkills(abilitySelectionProjections, abilitySelectionProjections.CenturySkills);
			skillsDisplay.DisplaySkills(textSkills);
		}
		
		public void DisplayFinalAbilities(IAttributeSetLevelable levelableAttributes, ISkillSetLevelable levelableSkills) {
			// Final values use the base values of attributes but the potential values of skills.
			TextAttributeSet finalTextAttributes = finalAttributesTextComposer.ConvertBaseValues(levelableAttributes);
			finalAttributesDisplay.DisplayAttributes(finalTextAttributes);
			
			TextSkillSet finalTextSkills = finalSkillsTextComposer.ConvertPotentialValues(levelableSkills);
			finalSkillsDisplay.DisplaySkills(finalTextSkills);
			
			// The final texts are set before the result fades in, so the panel never appears with
			// stale values.
			StartCoroutine(DepictFinalResult());
		}
		
		public void ChangeConfirmActivation(bool activate) {
			// Confirm stays enabled even when activate is false if the group reports nothing
			// selectable. For example, activate false with IsAnySelectable false gives
			// interactable true, so a tier with no choices left can still be confirmed.
			btnConfirm.interactable = activate || !mtgSelectors.IsAnySelectable();
		}

		public void FinalGenerationAvailable() {
			// Turning off both interaction and raycasts on the selectors' canvas group locks the
			// picks while they stay visible.
			cgSelectors.interactable = false;
			cgSelectors.blocksRaycasts = false;

			txtInstructions.SetText(selectionDoneInstructions.GetLocalizedText());
			
			StartCoroutine(faderGenerationPanel.Show());
		}

		/// <summary>
		/// The object is removed only here. Close and Finish merely raise DestroyRequested.
		/// </summary>
		public void Destroy() {
			Destroy(gameObject);
		}
		
		#endregion
		
		#region Private methods
		
		void Awake() {
			// The result and generation panels start hidden instantly, so they do not flash before
			// their first fade.
			faderGenerationPanel.InstantHide();
			faderArrowToResult.InstantHide();
			faderFinalResult.InstantHide();
			
			btnCancel.onClick.AddListener(CancelRequest);
			btnConfirm.onClick.AddListener(OnConfirm);
			btnGenerate.onClick.AddListener(OnGenerate);
			btnFinish.onClick.AddListener(Close);
		}
		
		/// <summary>
		/// The event is raised before freezing, so handlers run while the selectors are still only
		/// selected, not yet assigned to a tier.
		/// </summary>
		private void OnConfirm() {
			TierAssignmentConfirmed?.Invoke(this, null);
			
			FreezeSelected();
		}
		
		private void OnGenerate() {
			// Cancel is hidden and generate disabled before the event is raised, so the generation
			// cannot be cancelled or requested twice while it is handled.
			btnCancel.gameObject.SetActive(false);
			btnGenerate.interactable = false;
			
			GenerationRequested?.Invoke(this, null);
		}
		
		/// <summary>
		/// Only selectors currently selected are marked as assigned to a tier. The others are left
		/// untouched.
		/// </summary>
		private void FreezeSelected() {
			if (selectorStrength.IsCurrentlySelected) {
				selectorStrength.AssignedToATier();
			}
			if (selectorConstitution.IsCurrentlySelected) {
				selectorConstitution.AssignedToATier();
			}
			if (selectorEndurance.IsCurrentlySelected) {
				selectorEndurance.AssignedToATier();
			}
			if (selectorQuickness.IsCurrentlySelected) {
				selectorQuickness.AssignedToATier();
			}
			if (selectorCoordination.IsCurrentlySelected) {
				selectorCoordination.AssignedToATier();
			}
			if (selectorCharisma.IsCurrentlySelected) {
				selectorCharisma.AssignedToATier();
			}
			if (selectorAwareness.IsCurrentlySelected) {
				selectorAwareness.AssignedToATier();
			}
			if (selectorIntellect.IsCurrentlySelected) {
				selectorIntellect.AssignedToATier();
			}
			if (selectorBravery.IsCurrentlySelected) {
				selectorBravery.AssignedToATier();
			}
			if (selectorSword.IsCurrentlySelected) {
				selectorSword.AssignedToATier();
			}
			if (selectorShield.IsCurrentlySelected) {
				selectorShield.AssignedToATier();
			}
			if (selectorJavelin.IsCurrentlySelected) {
				selectorJavelin.AssignedToATier();
			}
			if (selectorDiscipline.IsCurrentlySelected) {
				selectorDiscipline.AssignedToATier();
			}
		}
		
		/// <summary>
		/// When the cancel confirm is suppressed, the cancel is carried out directly.
		/// </summary>
		private void CancelRequest() {
			if (confirmFactory.IsConfirmStopped(cancelConfirmData)) {
				OnCancelConfirm();
				return;
			}
			
			ConfirmInitializer ci = new ConfirmInitializer(cancelConfirmData) {
				OkAction = delegate() {
					OnCancelConfirm();
				}
			};
			confirmFactory.MakeModalConfirm(ci);
		}

		/// <summary>
		/// Revert is requested before closing, so handlers undo the selections while the view still
		/// exists.
		/// </summary>
		private void OnCancelConfirm() {
			RevertAllRequested?.Invoke(this, null);
			
			Close();
		}
		
		private void Close() {
			DestroyRequested?.Invoke(this, null);
		}
		
		private IEnumerator DepictHideSelectors() {
			// SelectorsHidden fires only after the fade completes, so listeners change the
			// selectors while they are invisible.
			yield return StartCoroutine(faderSelectors.Hide());
			
			SelectorsHidden?.Invoke(this, null);
		}
		
		private IEnumerator DepictShowSelectors() {
			yield return StartCoroutine(faderSelectors.Show());
		}
		
		private IEnumerator DepictFinalResult() {
			// The generation panel fade is started without waiting and runs alongside. The
			// selectors are hidden at once, then the arrow and the final result fade in one after
			// the other.
			StartCoroutine(faderGenerationPanel.Hide());
			CanvasGroupManipulator.Hide(cgSelectors);
			
			yield return StartCoroutine(faderArrowToResult.Show());
			yield return StartCoroutine(faderFinalResult.Show());
		}
		
		#endregion

		#endregion
		
		// OnValidate is called in editor typing, no matter if the game is running or not
        private void OnValidate() {
        }
	}
}
