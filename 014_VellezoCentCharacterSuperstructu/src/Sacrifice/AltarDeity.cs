/*
 * Holds one deity's editor-set data: an id for lookups, a localized name, and the extra impetus
 * and price it adds to an altar on top of the altar's own values.
 */
using Vellezo.Cent.Localization;
using System;
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {

	public class AltarDeity : ScriptableObject, IAltarDeity {

		[SerializeField]
		private String id;
		[SerializeField]
		private LocalizableText deityName;
		/// <summary>
		/// Assets saved with the field name furtherMorale still load into this field.
		/// </summary>
		[SerializeField, Tooltip("The special Impetus increment for this deity, above the normal increment of an altar")]
		[FormerlySerializedAs("furtherMorale")]
		private Int32 furtherImpetus;
		[SerializeField, Tooltip("The special price increment for this deity")]
		private Int32 priceIncrement;

		public string Id => id;

		public string DeityName => deityName.GetLocalizedText();

		public int FurtherImpetus => furtherImpetus;

		public int PriceIncrement => priceIncrement;

		private void OnValidate() {
		}

	}

}
