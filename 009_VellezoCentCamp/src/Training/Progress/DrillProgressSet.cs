/*
 * Bundles the three progress tables a drill needs, so DrillTraining can take them as one
 * constructor argument and copy each into its own field.
 */
namespace Vellezo.Cent.Camp.Training.Progress
{
    public class DrillProgressSet
    {
        readonly ITrainingProgress disciplineProgress;
        readonly ITrainingProgress enduranceProgress;
        readonly IArtilleryProgress artilleryProgress;

        public DrillProgressSet(ITrainingProgress disciplineProgress, ITrainingProgress enduranceProgress, IArtilleryProgress artilleryProgress)
        {
            this.disciplineProgress = disciplineProgress;
            this.enduranceProgress = enduranceProgress;
            this.artilleryProgress = artilleryProgress;
        }

        /// <summary>
        /// The references are fixed at construction, and the getters return the same instances that
        /// were passed in.
        /// </summary>
        public ITrainingProgress DisciplineProgress => disciplineProgress;
        public ITrainingProgress EnduranceProgress => enduranceProgress;
        public IArtilleryProgress ArtilleryProgress => artilleryProgress;
    }
}
