/*
 * Pairs the attacker's and defender's modifier lists that bear on a hail kills roll, fixed at
 * construction and exposed read-only.
 */
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Throws {
	public class HailKillsProspect {
		readonly private ModifierList attackerModifiers;
		readonly private ModifierList defenderModifiers;

		public HailKillsProspect(ModifierList attackerModifiers, ModifierList defenderModifiers){
			this.attackerModifiers = attackerModifiers;
			this.defenderModifiers = defenderModifiers;
		}

		public ModifierList AttackerModifiers {
			get { return attackerModifiers; }
		}

		public ModifierList DefenderModifiers {
			get { return defenderModifiers; }
		}
	}
}
