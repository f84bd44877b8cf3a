/*
 * Editor-set values for one kind of sacrifice: id, price, religion increment and impetus bonus.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice {

	public class SacrificeCategory : ScriptableObject, ISacrificeCategory {

		[SerializeField]
		private String id;
		[SerializeField, Tooltip("Religion points increment when this sacrifice is made")]
		private Int32 religionIncrement;
		/// <summary>
		/// Assets saved with the field name moraleBonus still load into this field.
		/// </summary>
		[SerializeField]
		[FormerlySerializedAs("moraleBonus")]
		private Int32 impetusBonus;
		[SerializeField]
		private Int32 price;
	
		public string Id => id;

		public int ReligionIncrement => religionIncrement;

		public int ImpetusBonus => impetusBonus;

		public int Price => price;

		private void OnValidate() {
		}
	}

}
