/*
 * Holds one centurion rank as an inspector-edited asset: an id, a localized name, a status used to
 * order ranks, a wage multiplier and two role flags, all exposed read-only through ICenturionRank.
 * RankName is localized again on every read.
 */
using Vellezo.Cent.Common.Attributes;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
	public class CenturionRank : ScriptableObject, ICenturionRank
	{
		[SerializeField]
		private string id;
		[SerializeField]
		private LocalizableText rankName;
		[SerializeField, Tooltip("The importance of the rank. The higher, the better. It's not possible to be moved to a rank of lower status")]
		private int status;
		[SerializeField]
		private int basicWageMultiplier;
		[SerializeField]
		private bool isCohortCommander;
		[SerializeField]
		private bool isPrimiOrdines;

		public string Id => id;
		public string RankName => rankName.GetLocalizedText();
		public int Status => status;
		public int BasicWageMultiplier => basicWageMultiplier;
		public bool IsCohortCommander => isCohortCommander;
		public bool IsPrimiOrdines => isPrimiOrdines;

		/// <summary>
		/// Passes editor validation on to the shared TriggerOnValidate extension each time the
		/// asset changes in the inspector.
		/// </summary>
		private void OnValidate() => this.TriggerOnValidate();
	}
}
