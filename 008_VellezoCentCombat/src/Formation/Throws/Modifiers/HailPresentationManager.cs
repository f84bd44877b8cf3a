/*
 * Turns hail modifier lists into modifier presentations and stores them on two memos, one for the
 * player side and one for the enemy side. Each public overload picks a localized headline for its
 * step (initiative, throw on target, kills) and passes it with the modifiers to a shared helper.
 * The helper builds presentations through a ModifierPresentationMaker using the serialized
 * descriptor set and keeps only the first one on the memo. Other objects read the memos through
 * the two properties.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Throws.Modifiers
{
	public class HailPresentationManager : MonoBehaviour
	{
		[SerializeField]
		[Tooltip("Title of the headline when the initiative values are being shown")]
		private LocalizableText initiativeCapacityTitle;
		
		[SerializeField]
		[Tooltip("Title of the headline showing the overall throw value")]
		private LocalizableText throwCapacityTitle;
		
		[SerializeField]
		[Tooltip("Title of the headline showing the killing capacity of a successful throw")]
		private LocalizableText killsCapacityTitle;

		[SerializeField]
		[Tooltip("Title of the headline showing the defensive capacity against the kill roll of a successful throw")]
		private LocalizableText killsDefenseCapacityTitle;

		[SerializeField]
		[Tooltip("The set of descriptors used by throw modifiers")]
		private ModifierDescriptorSetComposed hailModifierDescriptors;

		[SerializeField]
		[Tooltip("Modifier presentation memo used for the player's formation")]
		private ModifierPresentationMemo playerMemo;
		
		[SerializeField]
		[Tooltip("Modifier presentation memo used for the enemy formation")]
		private ModifierPresentationMemo enemyMemo;


		ModifierPresentation currentHailPresentationPlayer;
		ModifierPresentation currentHialPresentationEnemy;


		public ModifierPresentationMemo PlayerModifierPresentationMemo { get { return playerMemo; } }
		
		public ModifierPresentationMemo EnemyModifierPresentationMemo { get { return enemyMemo; } }
		
		
		public void UpdatePresentation(HailInitiativeProspect prospect)
		{
			string title = initiativeCapacityTitle.GetLocalizedText();

			UpdateSinglePresentation(title, playerMemo, prospect.PlayerModifiers);
			UpdateSinglePresentation(title, enemyMemo, prospect.EnemyModifiers);
		}

		/// <summary>
		/// Only the throwing side's memo is rewritten; the other memo keeps whatever presentation
		/// it held from the previous step.
		/// </summary>
		public void UpdatePresentation(ModifierList throwModifiers, bool isPlayerThrow)
		{
			string title = throwCapacityTitle.GetLocalizedText();
			
			UpdateSinglePresentation(title, isPlayerThrow ? playerMemo : enemyMemo, throwModifiers);
		}

		/// <summary>
		/// The player memo always shows the player's side. When the player throws it gets the
		/// attacker modifiers under the kills title; otherwise it gets the defender modifiers under
		/// the defense title. The enemy memo gets the opposite pair.
		/// </summary>
		public void UpdatePresentation(HailKillsProspect prospect, bool isPlayerThrow)
		{
			string titleAtt = isPlayerThrow ? killsCapacityTitle.GetLocalizedText() : killsDefenseCapacityTitle.GetLocalizedText();
			string titleDef = isPlayerThrow ? killsDefenseCapacityTitle.GetLocalizedText() : killsCapacityTitle.GetLocalizedText();

			UpdateSinglePresentation(titleAtt, playerMemo, isPlayerThrow ? prospect.AttackerModifiers : prospect.DefenderModifiers);
			UpdateSinglePresentation(titleDef, enemyMemo, isPlayerThrow ? prospect.DefenderModifiers : prospect.AttackerModifiers);
		}

		void UpdateSinglePresentation(
			string                    title,
			ModifierPresentationMemo  memo,
			ModifierList              modifiers
		)
		{
			var presentationMaker = new ModifierPresentationMaker(title, hailModifierDescriptors, modifiers);
			IEnumerable<ModifierPresentation> presentations = presentationMaker.MakePresentations();
	
			// Only the first presentation is kept; if the maker yields none, FirstOrDefault stores
			// null on the memo.
			memo.ModifierPresentation = presentations.FirstOrDefault();
		}
		
		void OnValidate()
		{
		}
	}
}
