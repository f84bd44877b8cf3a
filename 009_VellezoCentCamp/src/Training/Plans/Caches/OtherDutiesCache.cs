namespace Vellezo.Cent.Camp.Training.Plans.Caches
{
    /// <summary>
    /// The raw discipline gain of other duties, read once per turn.
    /// </summary>
    public class OtherDutiesCache
    {
        public OtherDutiesCache(ChoreTrainingOtherDuties otherDuties)
        {
            Discipline = otherDuties.DisciplineTraining();
        }

        public int Discipline { get; }
    }
}
