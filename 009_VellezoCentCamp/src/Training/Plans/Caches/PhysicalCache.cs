namespace Vellezo.Cent.Camp.Training.Plans.Caches
{
    /// <summary>
    /// A physical training's raw gains to its attribute and to Endurance, read once per turn.
    /// </summary>
    public class PhysicalCache
    {
        public PhysicalCache(PhysicalTraining training)
        {
            MainAttribute = training.MainAttributeTraining();
            Endurance = training.EnduranceTraining();
        }

        public int MainAttribute { get; }
        public int Endurance { get; }
    }
}
