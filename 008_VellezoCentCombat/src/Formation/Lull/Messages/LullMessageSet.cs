/*
 * Holds the localizable templates for lull result messages as an asset edited in the inspector.
 * Each template is returned as a localized string through a read-only property. Each property
 * calls GetLocalizedText on every read, so nothing is cached here. Templates with placeholders
 * must keep the names that LullMessageCreator sets, which are DAMAGE, PAR1, PAR2, PAR3 and
 * ALTERATION.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull.Messages
{
	public class LullMessageSet : ScriptableObject
	{
		[SerializeField] private LocalizableText frontEffect;
		[SerializeField] private LocalizableText restEffect;

		[Space(10.0f)]
		[SerializeField] private LocalizableText rotateRoman;
		[SerializeField] private LocalizableText rotateDamage;
		[SerializeField] private LocalizableText rotateImpossible;

		[Space(10.0f)]
		[SerializeField] private LocalizableText individualEncourageDescription;
		[SerializeField] private LocalizableText encourageBoost;
		[SerializeField] private LocalizableText encourageDescription;
		[SerializeField] private LocalizableText encourageRange;
		[SerializeField] private LocalizableText encourageHalving;
		/// <summary>
		/// Shared by group and individual encourage results; both fill ALTERATION with the amount
		/// recovered.
		/// </summary>
		[SerializeField] private LocalizableText encourageEffect;

		[SerializeField] private LocalizableText recompactDescription;
		[SerializeField] private LocalizableText recompactRange;
		[SerializeField] private LocalizableText recompactSecondaryRange;
		/// <summary>
		/// LullMessageCreator uses this instead of recompactSecondaryRange when the secondary boost
		/// is below 0. It receives the same three parameters.
		/// </summary>
		[SerializeField, Tooltip("Message used when the recompact boost is negative and actually a penalty")] private LocalizableText recompactSecondaryRangeNegativeBoost;
		[SerializeField] private LocalizableText recompactEffect;

		[Space(10.0f)]
		[SerializeField] private LocalizableText rollText;
		[SerializeField] private LocalizableText failure;
		[SerializeField] private LocalizableText success;

		public string FrontEffect => frontEffect.GetLocalizedText();
		public string RestEffect => restEffect.GetLocalizedText();

		public string RotateRoman => rotateRoman.GetLocalizedText();
		public string RotateDamage => rotateDamage.GetLocalizedText();
		public string RotateImpossible => rotateImpossible.GetLocalizedText();

		public string IndividualEncourageDescription => individualEncourageDescription.GetLocalizedText();
		public string EncourageBoost => encourageBoost.GetLocalizedText();
		public string EncourageDescription => encourageDescription.GetLocalizedText();
		public string EncourageRange => encourageRange.GetLocalizedText();
		public string EncourageHalving => encourageHalving.GetLocalizedText();
		public string EncourageEffect => encourageEffect.GetLocalizedText();

		public string RecompactDescription => recompactDescription.GetLocalizedText();
		public string RecompactRange => recompactRange.GetLocalizedText();
		public string RecompactSecondaryRange => recompactSecondaryRange.GetLocalizedText();
		public string RecompactSecondaryRangeNegativeBoost => recompactSecondaryRangeNegativeBoost.GetLocalizedText();
		public string RecompactEffect => recompactEffect.GetLocalizedText();

		public string RollText => rollText.GetLocalizedText();
		public string Failure => failure.GetLocalizedText();
		public string Success => success.GetLocalizedText();

		private void OnValidate() { }
	}
}
