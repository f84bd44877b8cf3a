namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Outcome of a skipped duel: the health the player's fighter lost, whether he fell, and the
    /// formation damage his side takes, as attacker or defender.
    /// </summary>
    public class SkippedCombatResult
    {
        private readonly bool isPlayerAttacking;
        private readonly int healthDamage;
        private readonly int formationDamage;
        private readonly bool isKo;

        public SkippedCombatResult(bool isPlayerAttacking, int healthDamage, int formationDamage, bool isKo)
        {
            this.isPlayerAttacking = isPlayerAttacking;
            this.healthDamage = healthDamage;
            this.formationDamage = formationDamage;
            this.isKo = isKo;
        }

        public int HealthDamage => healthDamage;
        public int FormationDamage => formationDamage;
        public bool IsKo => isKo;
        public int AttackerLoss => isPlayerAttacking ? formationDamage : 0;
        public int DefenderLoss => isPlayerAttacking ? 0 : formationDamage;
    }
}
