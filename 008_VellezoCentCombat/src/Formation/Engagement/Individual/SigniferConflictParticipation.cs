namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Whether the signifer joins the individual conflicts, and the valor he loses when too scared
    /// to.
    /// </summary>
    public class SigniferConflictParticipation
    {
        private readonly bool canFight;
        private readonly int valorLoss;

        public SigniferConflictParticipation(bool canFight, int valorLoss)
        {
            this.canFight = canFight;
            this.valorLoss = valorLoss;
        }

        public bool CanFight => canFight;

        public int ValorLoss => valorLoss;
    }
}
