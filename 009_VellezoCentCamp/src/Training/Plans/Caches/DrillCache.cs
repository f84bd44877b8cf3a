namespace Vellezo.Cent.Camp.Training.Plans.Caches
{
    /// <summary>
    /// Drill's raw gains, read once per turn and shared by the century and its people.
    /// </summary>
    public class DrillCache
    {
        public DrillCache(DrillTraining drill)
        {
            Discipline = drill.DisciplineTraining();
            Endurance = drill.EnduranceTraining();
        }

        public int Discipline { get; }
        public int Endurance { get; }
    }
}
