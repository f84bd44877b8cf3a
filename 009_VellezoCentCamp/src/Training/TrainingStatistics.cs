/*
 * Keeps one intensity register per base discipline and appends each discipline's current plan
 * intensity to its register when a derived class records a turn. The fields are readonly and have
 * no setters, so the register objects are never replaced, though callers can still add to them.
 * The player and century statistics extend this with their own registers.
 */
using Vellezo.Cent.Camp.Training.Plans;
namespace Vellezo.Cent.Camp.Training
{
    public abstract class TrainingStatistics
    {
        private readonly IntensityRegister sword;
        private readonly IntensityRegister shield;
        private readonly IntensityRegister javelin;
        private readonly IntensityRegister strength;
        private readonly IntensityRegister constitution;
        private readonly IntensityRegister quickness;
        private readonly IntensityRegister coordination;

        public TrainingStatistics()
        {
            sword = new IntensityRegister();
            shield = new IntensityRegister();
            javelin = new IntensityRegister();
            strength = new IntensityRegister();
            constitution = new IntensityRegister();
            quickness = new IntensityRegister();
            coordination = new IntensityRegister();
        }

        public IntensityRegister Sword
        {
            get { return sword; }
        }

        public IntensityRegister Shield
        {
            get { return shield; }
        }

        public IntensityRegister Javelin
        {
            get { return javelin; }
        }

        public IntensityRegister Strength
        {
            get { return strength; }
        }

        public IntensityRegister Constitution
        {
            get { return constitution; }
        }

        public IntensityRegister Quickness
        {
            get { return quickness; }
        }

        public IntensityRegister Coordination
        {
            get { return coordination; }
        }

        /// <summary>
        /// Protected, so it is reached through the derived RegisterTraining methods; each call adds
        /// one entry to each of the seven registers.
        /// </summary>
        protected void RegisterBaseTraining(TrainingPlanBase plan)
        {
            Sword.Add(plan.Sword.Intensity);
            Shield.Add(plan.Shield.Intensity);
            Javelin.Add(plan.Javelin.Intensity);
            Strength.Add(plan.Strength.Intensity);
            Constitution.Add(plan.Constitution.Intensity);
            Quickness.Add(plan.Quickness.Intensity);
            Coordination.Add(plan.Coordination.Intensity);
        }
    }
}
