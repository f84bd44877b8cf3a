/*
 * Builds an individual combat out of a formation engagement. The factory makes the combat from the
 * given combatants, the recipe fixed at construction and the commitment expectations, then wraps
 * it in a post-combat process, which is returned to the caller.
 */
using Vellezo.Cent.Combat.Performance.PostCombat;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class CombatFromFormationLauncher {
        private ICombatFactory factory;
        private ICombatRecipe combatConstituents;

        public CombatFromFormationLauncher(ICombatFactory factory, ICombatRecipe combatConstituents) {
            this.factory = factory;
            this.combatConstituents = combatConstituents;
        }

        public PostCombatProcess MakeCombat(CombatExistingCharacterSet combatants, int commitmentExpectations) {
            Combat combat = factory.MakeCombat(combatants, combatConstituents, commitmentExpectations);
            return factory.MakePostCombatProcess(combat);
        }
    }
}
