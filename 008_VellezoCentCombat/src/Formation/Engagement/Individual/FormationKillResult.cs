namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Losses of one round of individual conflicts, per role, and the signifer's valor loss.
    /// </summary>
    public class FormationKillResult
    {
        private readonly int signiferValorLoss;
        private readonly AccumulatedDamage accumulatedDamage;

        public FormationKillResult(int signiferValorLoss, AccumulatedDamage accumulatedDamage)
        {
            this.signiferValorLoss = signiferValorLoss;
            this.accumulatedDamage = accumulatedDamage;
        }

        public int SigniferValorLoss => signiferValorLoss;

        public AccumulatedDamage AccumulatedDamage => accumulatedDamage;
    }
}
