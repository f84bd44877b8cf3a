/*
 * Turns a ClashProspect's modifiers into display data for the clash panel. UpdatePresentation
 * picks the headline title by whether initiative or the clash itself is shown. It then builds one
 * ModifierPresentationMaker per side with the same title and descriptor set. Only the first
 * presentation from each side is written into that side's memo, which the public properties
 * expose.
 */
using Vellezo.Cent.Combat.Modifiers;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Localization;


namespace Vellezo.Cent.Combat.Formation.Clash.Modifiers
{
	/// <summary>
	///     Class responsible for the presentation of the Clash Modifiers in a given time.
	/// </summary>
	/// <remarks>
	///     It's implemented like this so as to conform with the current structure of Modifiers and their update
	///         to the presentation.
	/// </remarks>
	public class ClashPresentationManager : MonoBehaviour
	{
		[SerializeField]
		[Tooltip("Title of the headline showing the overall clash value")]
		private LocalizableText clashCapacityTitle;

		[SerializeField]
		[Tooltip("Title of the headline when the initiative values are being shown")]
		private LocalizableText initiativeCapacityTitle;

		/// <summary>
		/// Both sides share this descriptor set, so the player and enemy entries are labelled
		/// alike.
		/// </summary>
		[SerializeField]
		[Tooltip("The set of descriptors used by Clash modifiers")]
		private ModifierDescriptorSet clashModifierDescriptors;

		/// <summary>
		/// The memo references come from the inspector and must be assigned before
		/// UpdatePresentation runs, because it writes into them without a check.
		/// </summary>
		[SerializeField]
		[Tooltip("Modifier presentation memo used for the player's formation")]
		private ModifierPresentationMemo playerMemo;

		[SerializeField]
		[Tooltip("Modifier presentation memo used for the enemy formation")]
		private ModifierPresentationMemo enemyMemo;

		ModifierPresentation currentClashPresentationPlayer;
		ModifierPresentation currentClashPresentationEnemy;

		public ModifierPresentationMemo PlayerModifierPresentationMemo { get => playerMemo; }
		public ModifierPresentationMemo EnemyModifierPresentationMemo { get => enemyMemo; }

		/// <summary>
		/// Call this again whenever the prospect's modifiers change, because each call overwrites
		/// both memos with freshly built presentations.
		/// </summary>
		public void UpdatePresentation(ClashProspect prospect, bool isForInitiative)
		{
			string capacityTitle =
				isForInitiative ? initiativeCapacityTitle.GetLocalizedText() : clashCapacityTitle.GetLocalizedText();

			var playerPresentor = new ModifierPresentationMaker(capacityTitle, clashModifierDescriptors, prospect.PlayerModifiers);
			var enemyPresentor = new ModifierPresentationMaker(capacityTitle, clashModifierDescriptors, prospect.EnemyModifiers);

			IEnumerable<ModifierPresentation> playerPresentations = playerPresentor.MakePresentations();
			IEnumerable<ModifierPresentation> enemyPresentations = enemyPresentor.MakePresentations();

			// If a maker yields no presentations, FirstOrDefault stores the type's default value
			// in the memo instead of throwing.
			playerMemo.ModifierPresentation = playerPresentations.FirstOrDefault();
			enemyMemo.ModifierPresentation = enemyPresentations.FirstOrDefault();
		}

		private void OnValidate()
		{}
	}
}
