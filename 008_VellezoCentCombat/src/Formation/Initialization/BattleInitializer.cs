using Vellezo.Cent.Combat.Formation.Decorations;
using System.Collections.Generic;

/// <summary>
/// Central repository for all data about a Battle, created by a serie of instances that create their own data but receive the data of other initiators
/// </summary>
namespace Vellezo.Cent.Combat.Formation.Initialization
{
	/// <summary>
	/// Final bundle of battle data produced by the initialization steps, read-only after
	/// construction.
	/// </summary>
	public class BattleInitializer
	{
		public PlayerFightingUnit PlayerFormation => playerFormation;
		public EnemyFightingUnit EnemyFormation => enemyFormation;
		public IBattleConfiguration BattleConfiguration => battleConfiguration;
		/// <summary>
		/// Maps an integer key to whether that lull is doubled.
		/// </summary>
		public Dictionary<int, bool> DoubleLulls => doubleLulls;
		public BattleDecorationChoice DecorationChoice => decorationChoice;
		/// <summary>
		/// Count of battle time passed in by the caller.
		/// </summary>
		public int BattleTimeCount => battleTimeCount;

		private PlayerFightingUnit playerFormation;
		private EnemyFightingUnit enemyFormation;
		private IBattleConfiguration battleConfiguration;
		private Dictionary<int, bool> doubleLulls;
		private BattleDecorationChoice decorationChoice;
		private int battleTimeCount;

		public BattleInitializer(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation, IBattleConfiguration battleConfiguration,
			Dictionary<int, bool> doubleLulls, BattleDecorationChoice decorationChoice, int battleTimeCount)
		{
			this.playerFormation = playerFormation;
			this.enemyFormation = enemyFormation;
			this.battleConfiguration = battleConfiguration;
			this.doubleLulls = doubleLulls;
			this.battleTimeCount = battleTimeCount;
			this.decorationChoice = decorationChoice;
		}
	}
}
