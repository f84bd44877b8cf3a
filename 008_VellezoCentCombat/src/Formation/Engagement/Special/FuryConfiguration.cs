/*
 * Holds the designer-set numbers for the Fury special order as a Unity asset: two fatigue
 * increments, a factor for the front defense divisor, an increment for the discipline divisor, and
 * the shared base settings. SpecialOrderFury and SpecialOrderTracker both read these through
 * IFuryConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class FuryConfiguration : ScriptableObject, IFuryConfiguration
    {
        [SerializeField] [Tooltip("The Fatigue of the formation as a whole will be further increased by this value")]
        private int additionalFatigueFormation = default;
        [SerializeField] [Tooltip("The Fatigue of the front line will be further increased by this value")]
        private int additionalFatigueFrontLine = default;
        /// <summary>
        /// SpecialOrderTracker returns this factor only while Fury is set and returns 1 otherwise,
        /// so a value of 1 here leaves the divisor unchanged.
        /// </summary>
        [SerializeField] [Tooltip("The Front Defense divisor of the current commitment will be further multiplied by this factor")]
        private int frontDefenseDivisorFactor = default;
        /// <summary>
        /// SpecialOrderTracker returns this increment only while Fury is set and returns 0
        /// otherwise.
        /// </summary>
        [SerializeField] [Tooltip("The Discipline divisor will be incremented by this factor")]
        private int disciplineDivisorIncrement = default;
        [Header("Base special order")]
        [SerializeField] private SpecialOrderConfiguration baseSettings = default;

        public int AdditionalFatigueFormation => additionalFatigueFormation;

        public int AdditionalFatigueFrontLine => additionalFatigueFrontLine;

        public int FrontDefenseDivisorFactor => frontDefenseDivisorFactor;

        public int DisciplineDivisorIncrement => disciplineDivisorIncrement;

        public ISpecialOrderConfiguration BaseSettings => baseSettings;

        private void OnValidate()
        {

        }
    }
}
