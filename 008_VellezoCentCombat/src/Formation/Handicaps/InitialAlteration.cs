namespace Vellezo.Cent.Combat.Formation.Handicaps
{
    /// <summary>
    /// Stat alterations the player's formation can be subject too because of soem prior condition.
    /// </summary>
    public class InitialAlteration
    {
        private int cohesionReductionPlayer;

        private int cohesionReductionEnemy;

        /// <summary>
        /// Unlike cohesion, this is an alteration, not a reduction, so its sign carries meaning.
        /// </summary>
        private int moraleAlterationEnemy;
        private int fatigueIncrementEnemyCommon;
        private int fatigueIncrementEnemyFormation;
        private int fatigueIncrementEnemyFirstLine;
        private int ltFatigueMultEnemy;

        /// <summary>
        /// Initializes a new instance of the <see cref="InitialAlteration"/> class.
        /// </summary>
        /// <param name="alterationsForBattle">Original from participating Battalions.</param>
        public InitialAlteration(InitialAlterationInterim alterationsForBattle)
        {
            // Values are copied once from the interim gatherer; later edits or a Reset on the
            // interim object do not reach this snapshot.
            this.cohesionReductionPlayer = alterationsForBattle.CohesionReductionPlayer;
            this.cohesionReductionEnemy = alterationsForBattle.CohesionReductionEnemy;
            this.moraleAlterationEnemy = alterationsForBattle.MoraleAlterationEnemy;
            this.fatigueIncrementEnemyCommon = alterationsForBattle.FatigueIncrementEnemyCommon;
            this.fatigueIncrementEnemyFormation = alterationsForBattle.FatigueIncrementEnemyFormation;
            this.fatigueIncrementEnemyFirstLine = alterationsForBattle.FatigueIncrementEnemyFirstLine;
            // Scaled by 100, so the interim default of 1 stands for 0.01, not for an unchanged
            // rate of 100.
            this.ltFatigueMultEnemy = alterationsForBattle.LongTermFatigueMultEnemy;
        }

        /// <summary>
        /// Gets reduction in cohesion for the player.
        /// </summary>
        public int CohesionReductionPlayer => this.cohesionReductionPlayer;

        /// <summary>
        /// Gets reduction in cohesion the enemy starts with.
        /// </summary>
        public int CohesionReductionEnemy => this.cohesionReductionEnemy;

        /// <summary>
        /// Gets increment applied to fatigue in every soldier from both formations.
        /// </summary>
        public int FatigueIncrementEnemyCommon => this.fatigueIncrementEnemyCommon;

        /// <summary>
        /// Gets increment applied to fatigue in every enemy soldier.
        /// </summary>
        public int FatigueIncrementEnemyFormation => this.fatigueIncrementEnemyFormation;

        /// <summary>
        /// Gets increment applied to fatigue of every enemy soldier on the first line.
        /// </summary>
        public int FatigueIncrementEnemyFirstLine => this.fatigueIncrementEnemyFirstLine;

        /// <summary>
        /// Gets alteration ot the morale of enemy soldiers.
        /// </summary>
        public int MoraleAlterationEnemy => this.moraleAlterationEnemy;

        /// <summary>
        /// Gets speed of long-term fatigue increment on the enemy's formation. Times 100.
        /// </summary>
        public int LongTermFatigueMultEnemy => this.ltFatigueMultEnemy;
    }
}
