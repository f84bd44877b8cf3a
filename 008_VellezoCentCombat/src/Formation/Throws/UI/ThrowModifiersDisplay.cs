/*
 * Shows, for each step of the Opening Hail, a step description, each side's total modifiers, their
 * difference, and a modifier diagram handled by the HailPresentationManager. The Arrange methods
 * switch the step text, and for throw and kills they record which side is throwing.
 * ShowThrowModifiers and ShowKillsModifiers read that recorded side, so ArrangeForThrow or
 * ArrangeForKills has to run first. Value boxes are faded in and out through
 * CanvasGroupManipulator, while whole panels are switched with SetActive.
 */
using UnityEngine;
using TMPro;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Formation.Throws.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Throws.UI
{
	/*
	 * Display for the list of modifiers playing a role in the various steps of an Opening Hail (initiative determination, 
	 * throw on target, kills).
	 */
	public class ThrowModifiersDisplay : MonoBehaviour
	{
		[SerializeField]
		[Tooltip("Contains the description of the current step of the throw")]
		AnimatedTextContainer stepDescription;

		[SerializeField]
		[Tooltip("Description used for the Act in Advance step")]
		LocalizableText actInAdvanceStep;

		[SerializeField]
		[Tooltip("Description used for the normal initiative step")]
		LocalizableText normalInitiativeStep;

		[SerializeField]
		[Tooltip("Description used for the step in which one of the sides attempts a throw on target")]
		LocalizableText throwStep;
		
		[SerializeField]
		[Tooltip("Description used for the step in which the kills provoked by a throw must be determined")]
		LocalizableText killsStep;

		[SerializeField]
		[Tooltip("Description used for the step in which we are waiting to close")]
		LocalizableText endStep;

		[Space(10)]

		[SerializeField]
		RectTransform panelModifiersContainer;

		[SerializeField]
		TMP_Text txtValuePlayer;

		[SerializeField]
		TMP_Text txtValueEnemy;

		[SerializeField]
		TMP_Text txtDifference;

		[SerializeField]
		CanvasGroup cgValueContainerPlayer;

		[SerializeField]
		CanvasGroup cgValueContainerEnemy;

		[SerializeField]
		CanvasGroup cgValueContainerDifference;

		[SerializeField]
		[Tooltip("The image showing whether the player or the enemy is throwing")]
		RectTransform panelActiveSide;

		[Space(10)]

		[SerializeField]
		HailPresentationManager presentationManager; //Responsible for the display of diagrams of modifiers

		/// <summary>
		/// Set only by SetPlayerIsThrowing; it starts false, so without a prior Arrange call the
		/// Show methods treat the enemy as the thrower.
		/// </summary>
		bool isPlayerThrowing;

		public void SetInitiativeType(bool isActInAdvance)
		{
			stepDescription.ChangeText(isActInAdvance ? actInAdvanceStep.GetLocalizedText() : normalInitiativeStep.GetLocalizedText());

			// Both sides take part in the initiative, so the arrow marking the active side is
			// hidden.
			panelActiveSide.gameObject.SetActive(false);
		}

		public void ShowInitiativeModifiers(HailInitiativeProspect modifiers)
		{
			int playerTotal = modifiers.PlayerModifiers.GetTotal();
			int enemyTotal = modifiers.EnemyModifiers.GetTotal();

			ShowModifier(cgValueContainerPlayer, txtValuePlayer, playerTotal);
			ShowModifier(cgValueContainerEnemy, txtValueEnemy, enemyTotal);

			// The difference is the player total minus the enemy total; for example, totals of 5
			// and 3 show +2.
			ShowDifference(playerTotal, enemyTotal);

			presentationManager.UpdatePresentation(modifiers);
		}

		public void ArrangeForThrow(bool isPlayerThrowing)
		{
			//Throw on target phase: the step description is changed accordingly

			stepDescription.ChangeText(throwStep.GetLocalizedText());

			SetPlayerIsThrowing(isPlayerThrowing);
		}

		public void ShowThrowModifiers(ModifierList modifiers)
		{
			int total = modifiers.GetTotal();

			// Only the thrower's box is updated. The difference is that total against zero, so a
			// total of 4 also shows +4 as the difference.
			if (isPlayerThrowing)
				ShowModifier(cgValueContainerPlayer, txtValuePlayer, total);
			else
				ShowModifier(cgValueContainerEnemy, txtValueEnemy, total);

			ShowDifference(total, 0);

			presentationManager.UpdatePresentation(modifiers, isPlayerThrowing);
		}

		public void ArrangeForKills(bool isPlayerThrowing)
		{
			//Kills determination phase: the step description is changed accordingly

			stepDescription.ChangeText(killsStep.GetLocalizedText());

			SetPlayerIsThrowing(isPlayerThrowing);
		}

		public void ShowKillsModifiers(HailKillsProspect modifiers)
		{
			int attMods = modifiers.AttackerModifiers.GetTotal();
			int defMods = modifiers.DefenderModifiers.GetTotal();

			// Each box always shows its own side, while the difference is always attacker minus
			// defender. For example, an enemy attack of 6 against a player defense of 2 shows
			// player 2, enemy 6 and +4.
			int playerMods = isPlayerThrowing ? attMods : defMods;
			int enemyMods = isPlayerThrowing ? defMods : attMods;

			ShowModifier(cgValueContainerPlayer, txtValuePlayer, playerMods);
			ShowModifier(cgValueContainerEnemy, txtValueEnemy, enemyMods);

			ShowDifference(attMods, defMods);
			presentationManager.UpdatePresentation(modifiers, isPlayerThrowing);
		}

		public void ArrangeForClose()
		{
			//End of the initiative phase: the modifiers display is removed
			panelModifiersContainer.gameObject.SetActive(false);
			panelActiveSide.gameObject.SetActive(false);

			stepDescription.ChangeText(endStep.GetLocalizedText());
		}

		void ShowModifier(CanvasGroup cgContainer, TMP_Text txtModifier, int totalModifier)
		{
			CanvasGroupManipulator.Show(cgContainer);

			// Totals are written without a leading plus sign, unlike the difference.
			txtModifier.SetText(ReadableValue.NumberToString(totalModifier, false));
		}

		void ShowDifference(int totalActive, int totalPassive)
		{
			int difference = totalActive - totalPassive;

			CanvasGroupManipulator.Show(cgValueContainerDifference);

			txtDifference.SetText(ReadableValue.NumberToString(difference, prependPlus: true));
		}

		void SetPlayerIsThrowing(bool isPlayerThrowing)
		{
			//Changes the arrow indicating whether it's the player who is throwing or the enemy

			this.isPlayerThrowing = isPlayerThrowing;

			// Hides the passive side's box; the thrower's box is shown later by the Show call that
			// follows.
			CanvasGroupManipulator.Hide(this.isPlayerThrowing ? cgValueContainerEnemy : cgValueContainerPlayer);

			panelActiveSide.gameObject.SetActive(true);
			// Identity points the arrow for a player throw; a 180-degree turn about the vertical
			// axis mirrors it for an enemy throw.
			panelActiveSide.rotation = this.isPlayerThrowing ? Quaternion.identity : Quaternion.AngleAxis(180, Vector3.up);
		}

		void OnValidate()
		{
		}
	}
}
