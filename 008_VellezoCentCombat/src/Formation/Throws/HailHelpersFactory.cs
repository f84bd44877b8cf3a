/*
 * Builds the hail helpers from one shared battle setup, picking the matching settings, deciphers
 * and effect repository out of it so callers supply only the per-volley inputs. Each call
 * constructs a new instance and nothing is cached.
 */
using Vellezo.Cent.Combat.Formation.Throws.Effects;

namespace Vellezo.Cent.Combat.Formation.Throws {
	public class HailHelpersFactory {
		private IBattleCommonSetup battleCommonSetup;

		public HailHelpersFactory(IBattleCommonSetup battleCommonSetup){
			this.battleCommonSetup = battleCommonSetup;
		}

		public HailModifiersCalculator MakeHailModifiersCalculator(){
			return new HailModifiersCalculator (battleCommonSetup.MainFormationSettings.HailSettings, battleCommonSetup.FatigueDecipherer, battleCommonSetup.MoraleDecipherer);
		}

		public HailDamageCalculator MakeDamageCalculator(){
			return new HailDamageCalculator (battleCommonSetup.MainFormationSettings.HailSettings);
		}

		public HailKillsCalculator MakeHailKillsCalculator(){
			return new HailKillsCalculator (battleCommonSetup.MainFormationSettings.FormationKillSettings);
		}

		/// <summary>
		/// The decipherer order differs from MakeHailModifiersCalculator: morale comes before
		/// fatigue here, matching this constructor's parameter order.
		/// </summary>
		public IndividualThrowPerformer MakeIndividualThrowPerformer(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation){
			return new IndividualThrowPerformer (playerFormation, enemyFormation, battleCommonSetup.MainFormationSettings.HailSettings.IndividualThrowSettings, battleCommonSetup.MoraleDecipherer, battleCommonSetup.FatigueDecipherer);
		}

		public EffectsTrackerHail MakeEffectsTracker(bool isLoose){
			return new EffectsTrackerHail (isLoose, battleCommonSetup.EffectRepositoryHail);
		}
	}
}
