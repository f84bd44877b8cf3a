/*
 * Holds the eight trainings that the player's and the troop's plans share, together with the slot
 * pile they draw on. The training factory builds each shared training once. Each subclass runs
 * this constructor first, then adds its own trainings from the same factory, so the shared
 * trainings exist before the subclass's ones are made.
 */
namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// The trainings shared by the player and the troop, all drawing on one pile of slots.
    /// </summary>
    public abstract class TrainingPlanBase
    {
        protected TrainingPlanBase(TrainingSlotsPile trainingSlots, TrainingFactory trainingFactory)
        {
            TrainingSlots = trainingSlots;
            Sword = trainingFactory.MakeSword();
            Shield = trainingFactory.MakeShield();
            Javelin = trainingFactory.MakeJavelin();
            Strength = trainingFactory.MakeStrength();
            Constitution = trainingFactory.MakeConstitution();
            Quickness = trainingFactory.MakeQuickness();
            Coordination = trainingFactory.MakeCoordination();
            WorkloadEndurance = trainingFactory.MakeWorkloadEndurance();
        }

        public TrainingSlotsPile TrainingSlots { get; }
        public SimpleTraining Sword { get; }
        public SimpleTraining Shield { get; }
        public SimpleTraining Javelin { get; }
        public PhysicalTraining Strength { get; }
        public PhysicalTraining Constitution { get; }
        public PhysicalTraining Quickness { get; }
        public PhysicalTraining Coordination { get; }
        /// <summary>
        /// This training has no intensity of its own. Its progress is worked out from this plan's
        /// slot pile through ByWorkloadTraining, which is why the records save nothing for it.
        /// </summary>
        public WorkloadBasedTraining WorkloadEndurance { get; }
    }
}
