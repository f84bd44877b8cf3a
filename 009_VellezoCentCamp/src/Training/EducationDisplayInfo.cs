/*
 * Read-only snapshot of an EducationTracker's progress, requirement and improvement count, copied
 * in the constructor; later changes to the tracker are not reflected, so a refresh needs a new
 * instance.
 */
namespace Vellezo.Cent.Camp.Training
{
    public class EducationDisplayInfo
    {
        readonly int currentProgress;
        readonly int requirementForNextImprovement;
        readonly int improvementsDone;


        public EducationDisplayInfo(EducationTracker educationTracker)
        {
            currentProgress = educationTracker.CurrentProgress;
            requirementForNextImprovement = educationTracker.RequirementForNextImprovement;
            improvementsDone = educationTracker.ImprovementsDone;
        }


        public int CurrentProgress { get{ return currentProgress; } }
        public int RequirementForNextImprovement { get{ return requirementForNextImprovement; } }
        public int ImprovementsDone { get{ return improvementsDone; } }
    }
}
