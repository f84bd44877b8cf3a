using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Training;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// Makes the training plans of the leader and the troop, each with its own slots.
    /// </summary>
    public class TrainingPlanFactory : ScriptableObject
    {
        [SerializeField] private TrainingFactory trainingFactory;

        [Header("Slots")]
        [SerializeField] private TrainingSlotsConfiguration slotsLeader;
        [SerializeField] private TrainingSlotsConfiguration slotsTroop;

        [Header("Accessor")]
        [SerializeField] private EntityAccessor entityAccessor;

        /// <summary>
        /// Reads the player, so the player must exist before this runs.
        /// </summary>
        public TrainingPlanPlayer MakeTrainingPlanLeader()
        {
            var leaderAttributes = entityAccessor.GetPlayerAccessor().GetCharacter().Attributes;
            return new TrainingPlanPlayer(new TrainingSlotsPile(slotsLeader), trainingFactory, leaderAttributes);
        }

        /// <summary>
        /// The leader's slots, attributes and troop opinion set how busy a drill leader he is.
        /// </summary>
        public TrainingPlanTroop MakeTrainingPlanTroop(TrainingSlotsPile leaderTrainingSlots)
        {
            var player = entityAccessor.GetPlayerAccessor();
            var drillLeader = new DrillLeader(leaderTrainingSlots, player.GetCharacter().Attributes, player.GetOpinions().Troop);
            return new TrainingPlanTroop(new TrainingSlotsPile(slotsTroop), trainingFactory, drillLeader);
        }

        private void OnValidate()
        {
        }
    }
}
