/*
 * Fills the shared helper slots for a battle that starts from configuration rather than from a
 * save. The constructor builds each maker from the battle configuration and the formation
 * settings. The enemy unit initializer reads the enemy's configured unit data. The fighting lines
 * start from the century's last recorded positions only when UseLastBattleLines is set; otherwise
 * they use the parameterless maker.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

/// <summary>
/// Factory for methods that manage new Battles, wether its data being initialized or being loaded
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Initialization
{
	public class BattleInitHelperFactory : BattleInitHelperFactoryAbstract
	{
		public BattleInitHelperFactory(IBattleConfiguration battleConfiguration, IMainFormationConfiguration formationCombatSettings, EntityAccessor entityAccessor)
		{
			battalionStatsMakerPlayer = new BattalionStatsMaker();
			// BattalionStatsMaker has no fields, so the player and the enemy can share one
			// instance.
			battalionStatsMakerEnemy = battalionStatsMakerPlayer; // Same entity suffices

			freshlyRotatedProvider = new FreshlyRotatedProvider();

			doubleLullsMaker = new DoubleLullsMaker(formationCombatSettings.DoubleLullSettings);

			enemyUnitInitializerFactory = new CharacterSuperstructure.Entities.Formation.MilitaryUnitInitializerFactory(battleConfiguration.InitDataEnemy.UnitInitData);

			enemyLeaderMaker = new EnemyLeaderMaker(battleConfiguration.EnemyLeader, battleConfiguration.EnemyTroopOpinion);

			threatCounterMaker = new ThreatCountersMaker();

			fightingLinesMaker = battleConfiguration.UseLastBattleLines ? new FightingLinesMaker(entityAccessor.GetCenturyAccessor().GetPeopleLastPositions()) : new FightingLinesMaker();

			individualEncourageRegisterMaker = new IndividualEncourageRegisterMaker();

			battleValorRegisterMaker = new BattleValorRegisterMaker();

			canThrowProvider = new CanThrowProvider(battleConfiguration.CanThrowPlayer, battleConfiguration.CanThrowEnemy);
		}
	}
}
