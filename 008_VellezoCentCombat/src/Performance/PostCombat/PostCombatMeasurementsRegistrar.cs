/*
 * Stores the latest combat's round count in a global variable, replacing the previous combat's
 * value.
 */
namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PostCombatMeasurementsRegistrar
    {
        private IGlobalVarsAccessor globalVarsAccessor;
        public PostCombatMeasurementsRegistrar(IGlobalVarsAccessor globalVarsAccessor)
        {
            this.globalVarsAccessor = globalVarsAccessor;
        }

        public void RegisterDuration(int rounds)
        {
            globalVarsAccessor.CombatLastRounds = rounds;
        }
    }
}
