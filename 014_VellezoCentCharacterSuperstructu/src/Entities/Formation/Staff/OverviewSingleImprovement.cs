/*
 * Display data for one attribute's improvement progress. The name, step size and maximum number of
 * improvements are fixed at construction. Progress within the current step and the number of
 * improvements gained start at zero, and MakeOverviewSingle fills them in after creating the
 * instance.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class OverviewSingleImprovement
    {
        private string abilityName;
        private int totalProgressionForImprovement;
        /// <summary>
        /// Holds progress within the current step, not the total, so it ranges from 0 up to
        /// TotalProgressionForImprovement.
        /// </summary>
        private int currentProgression;
        private int maxImprovements;
        private int improvementsGained;

        public OverviewSingleImprovement(string abilityName, int totalProgressionForImprovement, int maxImprovements)
        {
            this.abilityName = abilityName;
            this.totalProgressionForImprovement = totalProgressionForImprovement;
            this.maxImprovements = maxImprovements;
            currentProgression = 0;
            improvementsGained = 0;
            this.maxImprovements = maxImprovements;
        }

        public string AbilityName => abilityName;
        public int TotalProgressionForImprovement => totalProgressionForImprovement;
        
        public int MaxImprovements => maxImprovements;
        
        /// <summary>
        /// Equals TotalProgressionForImprovement only when the cap has been reached, which a
        /// display can read as a full bar.
        /// </summary>
        public int CurrentProgression
        {
            get => currentProgression;
            set => currentProgression = value;
        }

        /// <summary>
        /// Capped at MaxImprovements once progression reaches the rate's maximum.
        /// </summary>
        public int ImprovementsGained
        {
            get => improvementsGained;
            set => improvementsGained = value;
        }
    }
}
