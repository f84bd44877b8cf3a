/*
 * Turns a kill roll against a defending battalion into a kill count, and converts kills into
 * formation damage using the formation kill settings.
 */
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.CharacterSuperstructure;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws {
	public class HailKillsCalculator {
		readonly private IFormationKillConfiguration settings;

		public HailKillsCalculator (IFormationKillConfiguration settings) {
			this.settings = settings;
		}

		public int GetFormationDamage(int kills) {
			return kills * settings.FormationDamagePerKill;
		}

		public int CalculateKills(RollResult killRoll, Battalion defender, Battalion thrower) {
			if (!killRoll.IsSuccessful) {
				return 0;
			}
			int throwDefense = BattleValuesRetriever.GetThrowDefense (defender.Unit);
			int protection = defender.Unit.Inventory.OverallArmorProtection ();

			// Any successful roll kills at least one: margin 7 against throw defense 2 plus armor
			// protection 1 gives 7 / 3 + 1 = 3; a sum of zero throws DivideByZeroException.
			return killRoll.SuccessMargin / (throwDefense + protection) + 1;
		}
	}
}
