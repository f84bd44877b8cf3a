/*
 * Fills the shared helper slots from a saved battle so combat resumes from the stored state.
 * Per-side state, meaning cohesion, freshly rotated flags and threats, goes into separate player
 * and enemy inputs. Battle-wide records go to their load variants: double lulls, line
 * distribution, encouraged person ids and the valor register. The enemy's morale, fatigue and
 * inventory come from the save. The enemy's portrayal and the enemy leader's base settings still
 * come from the battle configuration, so both inputs must describe the same battle.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Combat.Formation.Persistence;
using Vellezo.Cent.Items.Weapons.Natural;

/// <summary>
/// Factory for methods that initialize battle data
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Initialization
{
	public class BattleInitHelperFactoryLoad : BattleInitHelperFactoryAbstract
	{
		public BattleInitHelperFactoryLoad(SavedBattle dataToLoad, IBattleConfiguration battleConfiguration, InventoryLoader inventoryLoader, CharacterInitDataInvariant characterInitDataInvariant)
		{
			// Only the saved cohesion seeds each side's stats. Each side gets its own maker
			// because the two cohesion values can differ.
			var statsInitPlayer = new StatsInitValueSet(dataToLoad.StatePlayer.Cohesion);
			var statsInitEnemy = new StatsInitValueSet(dataToLoad.StateEnemy.Cohesion);
			battalionStatsMakerPlayer = new BattalionStatsMakerLoad(statsInitPlayer);
			battalionStatsMakerEnemy = new BattalionStatsMakerLoad(statsInitEnemy);

			freshlyRotatedProvider = new FreshlyRotatedProviderLoad(dataToLoad.StatePlayer.FreshlyRotated, dataToLoad.StateEnemy.FreshlyRotated);

			doubleLullsMaker = new DoubleLullsMakerLoad(dataToLoad.DoubleLulls);

			// The enemy inventory is rebuilt with a null natural-weapon parameter set instead of
			// real natural-weapon data.
			INaturalWeaponParameterSet nullNaturalWeaponParam = new NaturalWeaponParameterSetNull();
			IInventoryBuilder inventoryBuilder = inventoryLoader.MakeInventoryBuilder(dataToLoad.InventoryEnemy, nullNaturalWeaponParam);
			enemyUnitInitializerFactory = new MilitaryUnitInitializerFactoryLoad(characterInitDataInvariant, dataToLoad.MoraleEnemy, dataToLoad.FatigueEnemy,
				battleConfiguration.InitDataEnemy.UnitInitData.Portrayal, inventoryBuilder);

			enemyLeaderMaker = new EnemyLeaderMakerLoad(battleConfiguration.EnemyLeader, dataToLoad.EnemyLeader, battleConfiguration.EnemyTroopOpinion, characterInitDataInvariant, inventoryLoader);

			threatCounterMaker = new ThreatCountersMakerLoad(dataToLoad.StatePlayer.Threats, dataToLoad.StateEnemy.Threats);

			fightingLinesMaker = new FightingLinesMakerLoad(dataToLoad.LinePeopleDistribution);

			individualEncourageRegisterMaker = new IndividualEncourageRegisterMakerLoad(dataToLoad.EncouragedPersonIds);

			battleValorRegisterMaker = new BattleValorRegisterMakerLoad(dataToLoad.ValorRegister);

			canThrowProvider = new CanThrowProviderLoad();
		}
	}
}
