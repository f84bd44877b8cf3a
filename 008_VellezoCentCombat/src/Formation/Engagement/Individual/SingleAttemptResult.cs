using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// One threat or kill roll and the formation damage it causes; zero when it failed.
    /// </summary>
    public class SingleAttemptResult
    {
        private readonly RollResult roll;
        private readonly int formationDamage;

        public SingleAttemptResult(RollResult roll, int formationDamage)
        {
            this.roll = roll;
            this.formationDamage = formationDamage;
        }

        public RollResult Roll => roll;

        public int FormationDamage => formationDamage;
    }
}
