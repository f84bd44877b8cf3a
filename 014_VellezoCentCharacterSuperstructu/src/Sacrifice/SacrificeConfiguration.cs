/*
 * Gathers editor-set sacrifice rules and exposes them read-only through ISacrificeConfiguration.
 * These cover religion loss when no sacrifice is made, the four sacrifice categories, deity limits
 * and divisors, the deity table, and altar guilt values. The altar category and the deity fields
 * drive AltarSelectionModel.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {

	public class SacrificeConfiguration : ScriptableObject, ISacrificeConfiguration {

		[Header("No sacrifice")]
		[SerializeField, Tooltip("Normal Religion loss when no sacrifice is made")]
		private Int32 noSacrificeLossBase;
		[SerializeField, Tooltip("Religion loss when no sacrifice is made and the Religion level is considered low")]
		private Int32 noSacrificeLossHigh;
		[SerializeField, Tooltip("When Religion is equal to this level or worse, the high loss is applied loss when no sacrifice is made")]
		private Int32 noSacrificeLowReligion;

		[Header("Sacrifice categories")]
		[SerializeField]
		private SacrificeCategory sacrificeCheap;
		[SerializeField]
		private SacrificeCategory sacrificeStandard;
		[SerializeField]
		private SacrificeCategory sacrificeExpensive;
		/// <summary>
		/// Its impetus, price and religion values become the base totals once the first deity is
		/// picked, and are divided by the divisors below for each further deity.
		/// </summary>
		[SerializeField]
		private SacrificeCategory sacrificeAltar;

		/// <summary>
		/// Each divisor is used with integer division, so it must not be zero; for example, base
		/// price 25 with divisor 2 adds 12 before the deity's own increment.
		/// </summary>
		[Header("Deities")]
		[SerializeField, Tooltip("When more than one deity is added to an altar, the additional price is divided by this value")]
		private Int32 additionalDeityDivisorPrice;
		[SerializeField, Tooltip("When more than one deity is added to an altar, the additional Impetus bonus is divided by this value")]
		private Int32 additionalDeityDivisorImpetus;
		[SerializeField, Tooltip("When more than one deity is added to an altar, the additional Religion xp is divided by this value")]
		private Int32 additionalDeityDivisorReligion;

		/// <summary>
		/// Reaches the selection view as its selection limit through
		/// AltarSelectionModel.MaxDeitiesSelection.
		/// </summary>
		[Space]
		[SerializeField, Tooltip("Max deities selectable per altar")]
		private Int32 maxDeities;
		/// <summary>
		/// Looked up by id whenever a deity is added or removed; an id missing here makes AddDeity
		/// log a warning and change nothing.
		/// </summary>
		[SerializeField]
		private DeityTable deities;

		[Header("Guilt mandatory Altar")]
		[SerializeField, Tooltip("Used in the formula to determine whether the players feels guilty for not having erected enough altars")]
		private Int32 guiltAltarSubtractor;
		[SerializeField, Tooltip("Divisor used in the formula to determine whether the players feels guilty for not having erected enough altars")]
		private Int32 guiltAltarDivisor;
		/// <summary>
		/// Assets saved with the field name guiltAltarMoraleLoss still load into this field.
		/// </summary>
		[SerializeField, Tooltip("Impetus loss applied when not enough altars have been erected for the current Religion level")]
		[FormerlySerializedAs("guiltAltarMoraleLoss")]
		private Int32 guiltAltarImpetusLoss;

		public int NoSacrificeLossBase => noSacrificeLossBase;

		public int NoSacrificeLossHigh => noSacrificeLossHigh;

		public int NoSacrificeLowReligion => noSacrificeLowReligion;

		public ISacrificeCategory SacrificeCheap => sacrificeCheap;

		public ISacrificeCategory SacrificeStandard => sacrificeStandard;

		public ISacrificeCategory SacrificeExpensive => sacrificeExpensive;

		public ISacrificeCategory SacrificeAltar => sacrificeAltar;

		public int AdditionalDeityDivisorPrice => additionalDeityDivisorPrice;

		public int AdditionalDeityDivisorImpetus => additionalDeityDivisorImpetus;

		public int AdditionalDeityDivisorReligion => additionalDeityDivisorReligion;

		public int MaxDeities => maxDeities;

		public IDeityTable Deities => deities;

		public int GuiltAltarSubtractor => guiltAltarSubtractor;

		public int GuiltAltarDivisor => guiltAltarDivisor;

		public int GuiltAltarImpetusLoss => guiltAltarImpetusLoss;

		private void OnValidate() {
		}

	}

}
