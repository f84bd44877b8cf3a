/*
 * Holds the inspector-edited quality production settings as a Unity asset and exposes them
 * read-only through IQualityConfiguration. The Engineering thresholds and factors feed the three
 * bands of QualityProductionCost.CalculateFactor. The quadrant coefficients are the multipliers
 * BuildingProducer.ApplyQuality applies to raw production to get the quality count.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public class QualityConfiguration : ScriptableObject, IQualityConfiguration
    {
        /// <summary>
        /// In CalculateFactor, Engineering at or below this value scales the bottom factor in
        /// proportion, so Engineering 10 against a threshold of 20 gets half of it.
        /// </summary>
        [SerializeField, Tooltip("Below this level of Engineering, Superior Quality production is at the minimum")]
        private int bottomEngineering;

        [SerializeField, Tooltip("Production factor used when Engineering is below the bottom level")]
        private float bottomEngineeringProductionFactor;

        /// <summary>
        /// Between the bottom level and this level, the factor moves linearly from the bottom
        /// factor to the middle factor.
        /// </summary>
        [SerializeField, Tooltip(
            "Above this level of Engineering, Superior Quality production starts improving even faster than before"
        )]
        private int middleEngineering;

        [SerializeField, Tooltip("If Engeneering is at middle level, this production factor is used")]
        private float middleEngineeringProductionFactor;

        /// <summary>
        /// Above the middle level, the factor moves linearly toward the top factor, and Mathf.Lerp
        /// holds it there once Engineering passes this value.
        /// </summary>
        [SerializeField, Tooltip("The highest level of Engeneering")]
        private int topEngineering;

        [SerializeField, Tooltip("The highest possible production factor")]
        private float topEngineeringProductionFactor;

        // Production demolition coefficient depending on generic production quadrants

        [Space]
        [SerializeField, Tooltip("Quality production coefficient when the overall production is in the first quadrant")]
        private float quadrantCoefficientFirst;

        /// <summary>
        /// Used for quadrant 2. The third coefficient serves quadrant 3, and the fourth serves
        /// quadrant 4 and any number outside 1 to 3.
        /// </summary>
        [SerializeField]
        private float quadrantCoefficientSecond;

        [SerializeField]
        private float quadrantCoefficientThird;

        [SerializeField]
        private float quadrantCoefficientFourth;

        // Public Properties -------------------------------------------------------------------------------------------

        public int BottomEngineering { get => bottomEngineering; }
        public float BottomEngineeringProductionFactor { get => bottomEngineeringProductionFactor; }
        public int MiddleEngineering { get => middleEngineering; }
        public float MiddleEngineeringProductionFactor { get => middleEngineeringProductionFactor; }
        public int TopEngineering { get => topEngineering; }
        public float TopEngineeringProductionFactor { get => topEngineeringProductionFactor; }
        public float QuadrantCoefficientFirst { get => quadrantCoefficientFirst; }
        public float QuadrantCoefficientSecond { get => quadrantCoefficientSecond; }
        public float QuadrantCoefficientThird { get => quadrantCoefficientThird; }
        public float QuadrantCoefficientFourth { get => quadrantCoefficientFourth; }

        // Unity API ---------------------------------------------------------------------------------------------------

        private void OnValidate()
        {
        }
    }
}
