/*
 * Maps a nurturing score to a progression amount. Negative scores give zero, scores at or above
 * NurturingForFast give ProgressionFast, and every other score gives ProgressionNormal.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class ImprovementProgressionCalculator
    {
        private IImprovementProgressionConfiguration settings;

        public ImprovementProgressionCalculator(IImprovementProgressionConfiguration settings)
        {
            this.settings = settings;
        }
        
        public int CalculateProgression(int nurturingScore)
        {
            if (nurturingScore < 0)
                return 0;
            
            // Example: with NurturingForFast 5, a score of 5 already gets the fast value, while 4
            // gets the normal value.
            if (nurturingScore >= settings.NurturingForFast)
                return settings.ProgressionFast;
            
            return settings.ProgressionNormal;
        }
    }
}
