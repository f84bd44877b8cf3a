using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// Builds up conflict from Humanitas each turn. When the threshold is reached it yields a
    /// morale loss and restarts from a random value.
    /// </summary>
    public class DispositionConflict
    {
        private int currentConflict;

        private IDispositionConflictConfiguration settings;

        public DispositionConflict(IDispositionConflictConfiguration settings)
        {
            this.settings = settings;
            ResetConflict();
        }

        /// <summary>
        /// Returns zero unless the threshold is reached on this call. A Humanitas level of zero or
        /// below adds nothing. With integer division, MinMoraleLoss -3, Humanitas 5 and divisor 2
        /// give a loss of 3 + 2 = 5.
        /// </summary>
        public int GetMoraleLoss(int humanitasLevel)
        {
            int moraleLoss = 0;
            
            if (humanitasLevel > 0)
            {
                currentConflict += humanitasLevel;
                if (currentConflict >= settings.MaxConflict)
                {
                    ResetConflict();
                    moraleLoss = (humanitasLevel / settings.HumanitasDivisor) - settings.MinMoraleLoss;
                }
            }

            return moraleLoss;
        }

        private void ResetConflict()
        {
            // The random starting point keeps the penalty from landing on a predictable turn.
            currentConflict = RandomLocator.RandomGenerator.RollInterval(0, settings.MaxInitialConflict);
        }
    }
}
