/*
 * Holds the serialized starting values and limits for building the player's attributes and skills
 * at creation, and exposes them read-only through IPlayerAbilitiesInitData. Every field starts at
 * 0, so each asset must set its values, and the getters return them unchanged.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment {
    /// <summary>
    /// Contains the recipe to develop a new set of abilities of the player.
    /// </summary>
    public class PlayerAbilitiesInitData : ScriptableObject, IPlayerAbilitiesInitData {
        [Header ("Attributes")]
        [SerializeField] [Tooltip ("General inizial value of attributes")]
        private int startValueAttribute = 0;
        /// <summary>
        /// Bravery gets its own start value next to the general attribute start value.
        /// </summary>
        [SerializeField]
        private int startValueBravery = 0;
        /// <summary>
        /// Limit, cost threshold, multiplier and maximum drop are independent fields. Nothing here
        /// keeps the threshold below the limit or the drop within the start value.
        /// </summary>
        [SerializeField] [Space (10f)] [Tooltip ("Attribute cannot be increased beyond this limit during player creation")]
        private int attributeLimit = 0;
        [SerializeField] [Tooltip ("Increasing attributes beyond this level costs more")]
        private int attributeIncreasedCostThreshold = 0;
        [SerializeField] [Tooltip ("Each point spent above the threshold costs this multiplier times as much as normal")]
        private int attributeIncreasedCostMultiplier = 0;
        [SerializeField] [Tooltip ("Attribute cannot be reduced below their starting value minus this during creation")]
        private int attributeMaxDrop = 0;
        [SerializeField] [Space (10f)] [Tooltip ("Total points that the player can distribute to Attributes")]
        private int attributePoints = 0;

        [Space (10f)]
        [Header ("Skills")]
        [SerializeField]
        private int startValueMelee = 0;
        [SerializeField]
        private int startValueDiscipline = 0;
        [SerializeField]
        private int startValueJavelin = 0;
        
        /// <summary>
        /// Each of the three skills has both a start value and a separate start potential.
        /// </summary>
        [SerializeField] [Space (10f)]
        private int startPotentialMelee = 0;
        [SerializeField]
        private int startPotentialDiscipline = 0;
        [SerializeField]
        private int startPotentialJavelin = 0;

        
        public int StartValueAttribute => startValueAttribute;
        public int StartValueBravery => startValueBravery;
        public int AttributeLimit => attributeLimit;
        public int AttributeIncreasedCostThreshold => attributeIncreasedCostThreshold;
        public int AttributeIncreasedCostMultiplier => attributeIncreasedCostMultiplier;
        public int AttributeMaxDrop => attributeMaxDrop;
        public int AttributePoints => attributePoints;

        public int StartValueMelee => startValueMelee;
        public int StartValueDiscipline => startValueDiscipline;
        public int StartValueJavelin => startValueJavelin;

        public int StartPotentialMelee => startPotentialMelee;
        public int StartPotentialDiscipline => startPotentialDiscipline;
        public int StartPotentialJavelin => startPotentialJavelin;
        
        private void OnValidate () {
        }
    }
}
