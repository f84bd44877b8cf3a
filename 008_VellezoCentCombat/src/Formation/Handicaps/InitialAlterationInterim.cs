namespace Vellezo.Cent.Combat.Formation.Handicaps
{
    /// <summary>
    /// Interim class to gather all the stat alterations the player's formation can be subject too because of soem prior condition.
    /// </summary>
    public class InitialAlterationInterim
    {
        private int cohesionReductionPlayer;

        private int cohesionReductionEnemy;

        private int moraleAlterationEnemy;
        private int fatigueIncrementEnemyCommon;
        private int fatigueIncrementEnemyFormation;
        private int fatigueIncrementEnemyFirstLine;
        private int ltFatigueMultEnemy;

        /// <summary>
        /// Initializes a new instance of the <see cref="InitialAlterationInterim"/> class.
        /// </summary>
        public InitialAlterationInterim()
        {
            // Reset sets every field, so a new instance starts from the same values a reused one
            // gets after Reset.
            this.Reset();
        }

        /// <summary>
        /// Gets or sets reduction in cohesion for the player.
        /// </summary>
        public int CohesionReductionPlayer
        {
            get { return this.cohesionReductionPlayer; }
            set { this.cohesionReductionPlayer = value; }
        }

        /// <summary>
        /// Gets or sets reduction in cohesion the enemy starts with.
        /// </summary>
        public int CohesionReductionEnemy
        {
            get { return this.cohesionReductionEnemy; }
            set { this.cohesionReductionEnemy = value; }
        }

        /// <summary>
        /// Gets or sets alteration ot the morale of enemy soldiers.
        /// </summary>
        public int MoraleAlterationEnemy
        {
            get { return this.moraleAlterationEnemy; }
            set { this.moraleAlterationEnemy = value; }
        }

        /// <summary>
        /// Gets or sets increment applied to fatigue in every soldier from both formations.
        /// </summary>
        public int FatigueIncrementEnemyCommon
        {
            get { return this.fatigueIncrementEnemyCommon; }
            set { this.fatigueIncrementEnemyCommon = value; }
        }

        /// <summary>
        /// Gets or sets increment applied to fatigue in every enemy soldier.
        /// </summary>
        public int FatigueIncrementEnemyFormation
        {
            get { return this.fatigueIncrementEnemyFormation; }
            set { this.fatigueIncrementEnemyFormation = value; }
        }

        /// <summary>
        /// Gets or sets increment applied to fatigue of every enemy soldier on the first line.
        /// </summary>
        public int FatigueIncrementEnemyFirstLine
        {
            get { return this.fatigueIncrementEnemyFirstLine; }
            set { this.fatigueIncrementEnemyFirstLine = value; }
        }

        /// <summary>
        /// Gets or sets speed of long-term fatigue increment on the enemy's formation. Times 100.
        /// </summary>
        public int LongTermFatigueMultEnemy
        {
            get { return this.ltFatigueMultEnemy; }
            set { this.ltFatigueMultEnemy = value; }
        }

        /// <summary>
        /// Clear all values.
        /// </summary>
        public void Reset()
        {
            // Cohesion and morale alterations return to zero, meaning no handicap on either side.
            this.cohesionReductionPlayer = 0;
            this.cohesionReductionEnemy = 0;
            this.moraleAlterationEnemy = 0;

            // Fatigue increments reset to zero so nothing gathered for one battle leaks into the
            // next when the object is reused.
            this.fatigueIncrementEnemyCommon = 0;
            this.fatigueIncrementEnemyFormation = 0;
            this.fatigueIncrementEnemyFirstLine = 0;

            // The only field not cleared to zero; as the getter says it is times 100, a value of 1
            // is 0.01 of the base rate, so a caller expecting a neutral multiplier must set 100
            // itself.
            this.ltFatigueMultEnemy = 1;
        }
    }
}
