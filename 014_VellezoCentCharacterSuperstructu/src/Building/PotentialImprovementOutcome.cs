/*
 * Records two independent checks, both false until set, and reports improvement as possible only
 * when both pass.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public class PotentialImprovementOutcome
    {
        private bool isPotentialImprovable;
        private bool isQualityRequirementMet;

        public PotentialImprovementOutcome()
        {
            this.isPotentialImprovable = false;
            this.isQualityRequirementMet = false;
        }

        // Public Properties -------------------------------------------------------------------------------------------

        public bool IsPotentialImprovable { get => isPotentialImprovable; set => isPotentialImprovable = value; }
        public bool IsQualityRequirementMet { get => isQualityRequirementMet; set => isQualityRequirementMet = value; }
        /// <summary>
        /// True only when both flags are true; setting either flag alone is not enough.
        /// </summary>
        public bool CanImprove
        {
            get => IsQualityRequirementMet && IsPotentialImprovable;
        }
    }
}
