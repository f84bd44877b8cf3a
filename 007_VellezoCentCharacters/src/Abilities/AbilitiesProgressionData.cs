/*
 * Holds three progression tables set in the Unity inspector, one each for attributes, mental
 * attributes and skills, and hands them out through IAbilitiesProgressionData so factories read
 * the tables without touching the asset's fields.
 */
using UnityEngine;
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Characters.Abilities {
    public class AbilitiesProgressionData : ScriptableObject, IAbilitiesProgressionData {
        [SerializeField] private ProgressionTable attributeTable;
        [SerializeField] private ProgressionTable mentalAttributeTable;
		[SerializeField] private ProgressionTable skillTable;

        #region IAbilitiesProgressionData implementation

        public IProgressionTable AttributeTable { get { return attributeTable; } }
		public IProgressionTable MentalAttributeTable { get { return mentalAttributeTable; } }
		public IProgressionTable SkillTable { get { return skillTable; } }

		#endregion

        private void OnValidate() {
        }
	}
}
