using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Skills;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// Creates specific trainable entities finalizers
    /// </summary>
    public class TrainableFinalizerFactory : ScriptableObject
    {
        /// <summary>
        /// All of the data corrseponding to progression tables for each Attribute
        /// </summary>
        [Header("Abilities")]
        [SerializeField]
        private AbilitiesProgressionData progressionData;

        /// <summary>
        /// All of the data related to calculating character skills from base skills
        /// </summary>
        [SerializeField]
        private SkillsRelativeToShortSword secondarySkillsData;

        public TrainableFinalizer MakeTrainableFinalizer()
        {
            ISecondarySkillCalculator secondarySkillCalculator = new LegionarySecondarySkillCalculator(secondarySkillsData);
            return new TrainableFinalizer(new LevelableAbilitiesMaker(progressionData, secondarySkillCalculator));
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
