/*
 * Softens negative per-turn ability xp changes: gains pass unchanged, drops at or above the
 * configured tolerance become zero, and larger drops are reduced by it.
 */
namespace Vellezo.Cent.Camp.Buffers {
    internal class ChangeToleranceAbility : IChangeTolerance {
        
        private IToleranceConfiguration normalizationSettings;

        public ChangeToleranceAbility( IToleranceConfiguration normalizationSettings ) {
            this.normalizationSettings = normalizationSettings;
        }

        public int ApplyTolerance( int xpChange ) {
            if ( xpChange >= 0 ) {
                return xpChange;
            }

            // With a tolerance of -5, a change of -3 returns 0, and -8 returns -8 - (-5) = -3.
            if ( xpChange >= normalizationSettings.AbilityDropTolerance ) {
                return 0;
            }

            return xpChange - normalizationSettings.AbilityDropTolerance;
        }
    }
}
