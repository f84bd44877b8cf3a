/*
 * Asset holding nine inspector-edited attribute values, created from the menu path below and
 * readable as an IAttributeSet. It can therefore be passed wherever plain starting values are
 * taken, for example to AttributeSetLevelableFactory.MakeAttributeSet or to the AttributeSetPlain
 * constructor.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Attributes {

    [CreateAssetMenu(
        fileName = "Init Plain Attributes",
        menuName = "Cent/Creation/Init Data/Plain Attributes")]
    public class AttributeSetPlainSO : ScriptableObject, IAttributeSet {

        /// <summary>
        /// Each field is zero until it is edited, and the properties return the stored values
        /// unchanged, with no range check.
        /// </summary>
        [SerializeField] private int awareness = default;
        public int Awareness => awareness;
        
        [SerializeField] private int bravery = default;
        public int Bravery => bravery;
        
        [SerializeField] private int charisma = default;
        public int Charisma => charisma;
        
        [SerializeField] private int constitution = default;
        public int Constitution => constitution;
        
        [SerializeField] private int coordination = default;
        public int Coordination => coordination;
        
        [SerializeField] private int endurance = default;
        public int Endurance => endurance;
        
        [SerializeField] private int intellect = default;
        public int Intellect => intellect;
        
        [SerializeField] private int quickness = default;
        public int Quickness => quickness;
        
        [SerializeField] private int strength = default;
        public int Strength => strength;

        private void OnValidate() {
        }
    }

}
