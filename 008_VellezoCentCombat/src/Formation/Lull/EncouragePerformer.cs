/*
 * Turns a formation into encourage results and applies them. For a mass encourage, it reads the
 * leader's attributes, troop opinion, unit attributes and an optional standard bearer boost, has
 * EncourageCalculator compute the interval, the halving and the amount, and returns an
 * EncourageResult without changing state. A separate ApplyEncourage call then restores impetus on
 * the battalion. Individual encouragement takes its amount from the player leader and applies it
 * through the mark.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class EncouragePerformer
	{
		private EncourageCalculator calculator;


		public EncouragePerformer(EncourageCalculator calculator)
		{
			this.calculator = calculator;
		}


		/// <summary>
		/// The boost is rolled only when a standard bearer is present; otherwise 0 is passed on and
		/// no boost roll happens.
		/// </summary>
		public EncourageResult Encourage(PlayerFightingUnit playerFormation)
		{
			IFormationLeader leader = playerFormation.PlayerLeader;
			int boost = playerFormation.FormationSignifer.IsPresent ? StandardBearerBoost(playerFormation.FormationSignifer.Charisma) : 0;
			return Encourage(leader.Character.EffectiveAttributes, leader.TroopOpinion, playerFormation.Battalion.Unit.Attributes, boost);
		}


		/// <summary>
		/// Mirrors the player overload, reading the enemy's Leader and StandardBearer members
		/// instead.
		/// </summary>
		public EncourageResult Encourage(EnemyFightingUnit enemyFormation)
		{
			IFormationLeader leader = enemyFormation.Leader;
			int boost = enemyFormation.StandardBearer.IsPresent ? StandardBearerBoost(enemyFormation.StandardBearer.Charisma) : 0;
			return Encourage(leader.Character.EffectiveAttributes, leader.TroopOpinion, enemyFormation.Battalion.Unit.Attributes, boost);
		}


		/// <summary>
		/// The amount comes from the player leader alone, so every individual encouraged in the
		/// same lull gets the same value.
		/// </summary>
		public int IndividualEncourageAmount(PlayerFightingUnit playerFormation)
		{
			return calculator.RestoredAmountIndividual(playerFormation.PlayerLeader.Character.EffectiveAttributes);
		}


		public void ApplyEncourage(PlayerFightingUnit playerFormation, EncourageResult result)
		{
			ApplyEncourage(playerFormation.Battalion, result);
		}


		public void ApplyEncourage(EnemyFightingUnit enemyFormation, EncourageResult result)
		{
			ApplyEncourage(enemyFormation.Battalion, result);
		}


		/// <summary>
		/// Goes through the mark so its already-encouraged flag is set along with the morale
		/// change.
		/// </summary>
		public void ApplyEncourage(IndividualEncouragementMark encouraged, int amountRestored)
		{
			encouraged.Encourage(amountRestored);
		}


		private int StandardBearerBoost(int standardBearerCharisma)
		{
			return calculator.StandarbBearerBoost(standardBearerCharisma);
		}


		/// <summary>
		/// The interval and the halving flag are independent of each other, and both must exist
		/// before the amount roll, which consumes the precomputed boost. The result records all
		/// four so the view can show how the amount was reached.
		/// </summary>
		private EncourageResult Encourage(Characters.Attributes.IAttributeSet leaderAttributes, int troopOpinion, Characters.Attributes.IAttributeSet unitAttributes, int boost)
		{
			var interval = calculator.MassRestoreInterval(leaderAttributes, troopOpinion);
			var halved = calculator.IsHalved(leaderAttributes, troopOpinion, unitAttributes);
			int amount = calculator.MassRestoreAmount(interval, halved, boost);
			return new EncourageResult(interval, amount, boost, halved);
		}


		/// <summary>
		/// Only RecoveredQuantity is applied; the interval, boost and halving flag are
		/// informational.
		/// </summary>
		private void ApplyEncourage(Battalions.Battalion battalion, EncourageResult result)
		{
			battalion.RestoreImpetus(result.RecoveredQuantity);
		}
	}
}
