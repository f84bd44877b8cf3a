/*
 * Holds the designer-set numbers for the Extra Momentum special order as a Unity asset: two
 * fatigue increments, a change to the Advantage Base Difficulty, and a link to the shared base
 * settings. SpecialOrderExtraMomentum reads these values through IExtraMomentumConfiguration, and
 * SpecialOrderTracker reads them only while its ExtraMomentum flag is set.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class ExtraMomentumConfiguration : ScriptableObject, IExtraMomentumConfiguration
    {
        [SerializeField] [Tooltip("The Fatigue of the formation as a whole will be further increased by this value")]
        private int additionalFatigueFormation = default;
        [SerializeField] [Tooltip("The Fatigue of the front line will be further increased by this value")]
        private int additionalFatigueFrontLine = default;
        [SerializeField] [Tooltip("The normal Advantage Base Difficulty is further changed by this value")]
        private int advantageBaseDifficultyModifier = default;
        [Header("Base special order")]
        [SerializeField] private SpecialOrderConfiguration baseSettings = default;

        public int AdditionalFatigueFormation => additionalFatigueFormation;

        public int AdditionalFatigueFrontLine => additionalFatigueFrontLine;

        public int AdvantageBaseDifficultyModifier => advantageBaseDifficultyModifier;

        /// <summary>
        /// The serialized asset is returned as the interface, and it is what the SpecialOrder base
        /// constructor receives for use counts and forbidden commitments.
        /// </summary>
        public ISpecialOrderConfiguration BaseSettings => baseSettings;

        private void OnValidate()
        {

        }
    }
}
