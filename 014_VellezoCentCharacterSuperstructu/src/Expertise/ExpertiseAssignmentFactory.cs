/*
 * Builds a complete expertise assignment screen for either a troop or the player. Each call
 * instantiates a fresh view from its prefab and reads the target's levelable attributes, skills
 * and expertise tracker through the entity accessor. It then builds a new cost calculator from the
 * shared settings and a model from these parts. Finally it attaches the assignment sound to the
 * model and returns a controller that wires the view and the model together.
 */
using Vellezo.Cent.Audio;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.UI.Expertise;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseAssignmentFactory : ScriptableObject
    {
        [Header("Views")]
        [SerializeField]
        private ExpertiseAssignmentViewPlayer viewPlayerPrefab;
        [SerializeField]
        private ExpertiseAssignmentViewTroop viewTroopPrefab;
        [Header("Settings")]
        [SerializeField]
        private ExpertiseCostConfiguration costSettings;
        [Header("Accessors")]
        [SerializeField]
        private EntityAccessor entityAccessor;
        [Space]
        [SerializeField]
        private AudioService audioService;
        [SerializeField]
        private AudioEvent assignmentSound;


        /// <summary>
        /// Creates a Controller with its View and Model, for a troop member
        /// </summary>
        /// <param name="reward">The reward to assign</param>
        public ExpertiseAssignmentControllerTroop MakeControllerTroop(IExpertiseReward reward)
        {
            // The troop path reads the century's data and also passes the century's people to the
            // troop model; the player model does not take them.
            ExpertiseAssignmentViewTroop viewInstance = Object.Instantiate(viewTroopPrefab);
            var centurionData = entityAccessor.GetCenturyAccessor();
            var levelableAttributes = centurionData.GetAttributesLevelable();
            var levelableSkills = centurionData.GetSkillsLevelable();
            ExpertiseCostCalculator expertiseCost = new ExpertiseCostCalculator(costSettings);
            // Building the model adds the reward's total to the tracker's unspent points at once,
            // so each call credits the reward again.
            ExpertiseAssignmentModelTroop model = new ExpertiseAssignmentModelTroop(levelableAttributes, levelableSkills, centurionData.GetExpertiseTracker(), expertiseCost, reward, centurionData.GetCenturyPeople());
            // The sound helper is built with the model before the controller exists, and it is not
            // stored here.
            new ExpertiseAssignmentSfx(model, audioService.SfxPlayer, assignmentSound);

            return new ExpertiseAssignmentControllerTroop(viewInstance, model);
        }


        /// <summary>
        /// Creates a Controller with its View and Model, for a player character
        /// </summary>
        public ExpertiseAssignmentControllerPlayer MakeControllerPlayer(IExpertiseReward reward)
        {
            ExpertiseAssignmentViewPlayer viewInstance = Object.Instantiate(viewPlayerPrefab);
            var centurionData = entityAccessor.GetPlayerAccessor();
            var levelableAttributes = centurionData.GetAttributesLevelable();
            var levelableSkills = centurionData.GetSkillsLevelable();
            ExpertiseCostCalculator expertiseCost = new ExpertiseCostCalculator(costSettings);
            ExpertiseAssignmentModelPlayer model = new ExpertiseAssignmentModelPlayer(levelableAttributes, levelableSkills, centurionData.GetExpertiseTracker(), expertiseCost, reward);
            new ExpertiseAssignmentSfx(model, audioService.SfxPlayer, assignmentSound);

            return new ExpertiseAssignmentControllerPlayer(viewInstance, model);
        }

        private void OnValidate()
        {
        }
    }
}
