/*
 * Base for the two battle-setup factories. It holds one protected slot for each helper that battle
 * setup needs and exposes each slot through a read-only property. Subclasses assign the slots in
 * their constructors: one builds them from configuration for a new battle, the other from a save.
 * Callers read the same properties whichever path built them. A slot that a subclass leaves
 * unassigned reads as null.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

/// <summary>
/// Parent factory for methods that manage new Battles, wether its data being initialized or being loaded
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Initialization
{
	public abstract class BattleInitHelperFactoryAbstract
	{
		/// <summary>
		/// Player and enemy have separate slots because the load path seeds each side with its own
		/// saved values, while the fresh path puts one instance in both.
		/// </summary>
		protected IBattalionStatsMaker battalionStatsMakerPlayer = default;
		protected IBattalionStatsMaker battalionStatsMakerEnemy = default;

		protected IFreshlyRotatedProvider freshlyRotatedProvider = default;

		protected IDoubleLullsMaker doubleLullsMaker = default;

		protected IMilitaryUnitInitializerFactory enemyUnitInitializerFactory = default;

		protected IEnemyLeaderMaker enemyLeaderMaker = default;

		protected IThreatCountersMaker threatCounterMaker = default;

		protected IFightingLinesMaker fightingLinesMaker = default;

		protected IIndividualEncourageRegisterMaker individualEncourageRegisterMaker = default;

		protected IBattleValorRegisterMaker battleValorRegisterMaker;

		protected ICanThrowProvider canThrowProvider = default;


		public IBattalionStatsMaker BattalionStatsMakerPlayer => battalionStatsMakerPlayer;
		public IBattalionStatsMaker BattalionStatsMakerEnemy => battalionStatsMakerEnemy;

		public IFreshlyRotatedProvider FreshlyRotatedProvider => freshlyRotatedProvider;

		public IDoubleLullsMaker DoubleLullsMaker => doubleLullsMaker;

		public IMilitaryUnitInitializerFactory EnemyUnitInitializerFactory => enemyUnitInitializerFactory;

		public IEnemyLeaderMaker EnemyLeaderMaker => enemyLeaderMaker;

		public IThreatCountersMaker ThreatCounterMaker => threatCounterMaker;

		public IFightingLinesMaker FightingLinesMaker => fightingLinesMaker;

		public IIndividualEncourageRegisterMaker IndividualEncourageRegisterMaker => individualEncourageRegisterMaker;

		public IBattleValorRegisterMaker BattleValorRegisterMaker => battleValorRegisterMaker;

		public ICanThrowProvider CanThrowProvider => canThrowProvider;


		protected BattleInitHelperFactoryAbstract() { }
	}
}
