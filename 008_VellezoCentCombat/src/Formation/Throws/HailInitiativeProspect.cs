/*
 * Holds the two modifier lists weighed when the player and enemy formations compete for the throw
 * initiative, fixed at construction and exposed read-only.
 */
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Throws {
	public class HailInitiativeProspect {
		readonly private ModifierList playerModifiers;
		readonly private ModifierList enemyModifiers;

		public HailInitiativeProspect(ModifierList playerModifiers, ModifierList enemyModifiers){
			this.playerModifiers = playerModifiers;
			this.enemyModifiers = enemyModifiers;
		}

		public ModifierList PlayerModifiers {
			get { return playerModifiers; }
		}

		public ModifierList EnemyModifiers {
			get { return enemyModifiers; }
		}

	}
}
