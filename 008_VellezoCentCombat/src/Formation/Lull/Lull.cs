/*
 * Runs one lull between a player and an enemy formation. The constructor builds calculators
 * through LullHelpersFactory, wraps them in performers and notifies the enemy formation that a
 * lull began. Fixed steps rest and then try a rotation, raising attempted or aborted events;
 * selectable steps recompact or encourage, each computing a result, applying it at once and
 * returning it. Rotation is skipped entirely in a bis lull.
 */
using System;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class Lull
	{
		/// <summary>
		/// True for the second lull of a double lull; it disables rotation for both sides.
		/// </summary>
		private bool isBis;
		private PlayerFightingUnit playerFormation;
		private EnemyFightingUnit enemyFormation;

		private RotatePerformer rotatePerformer;
		private RestPerformer restPerformer;
		private RecompactPerformer recompactPerformer;
        private EncouragePerformer encouragePerformer;


        public event EventHandler<RotateResult> PlayerRotateAttempted;
		public event EventHandler<RotateResult> EnemyRotateAttempted;
		public event EventHandler PlayerRotateAborted;
        public event EventHandler EnemyRotateAborted;


		public Lull(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation, LullHelpersFactory componentsFactory, bool isBis)
		{
			this.playerFormation = playerFormation;
			this.enemyFormation = enemyFormation;

			RotateCalculator rotateCalculator = componentsFactory.MakeRotateCalculator();
			RecompactCalculator recompactCalculator = componentsFactory.MakeRecompactCalculator();
			EncourageCalculator encourageCalculator = componentsFactory.MakeEncourageCalculator();
            restPerformer = new RestPerformer();
			rotatePerformer = new RotatePerformer(rotateCalculator);
			recompactPerformer = new RecompactPerformer(recompactCalculator);
			encouragePerformer = new EncouragePerformer(encourageCalculator);

			this.isBis = isBis;
			// Tells the enemy formation whether this lull is a bis one before any step runs.
			this.enemyFormation.EnteredNewLull(isBis);
		}


		public PlayerFightingUnit PlayerFormation
		{
			get { return playerFormation; }
		}
		public EnemyFightingUnit EnemyFormation
		{
			get { return enemyFormation; }
		}
		public bool IsBis
		{
			get { return isBis; }
		}


		/// <summary>
		/// Rest runs before the rotation attempt, so any rotation sees the battalion as it is after
		/// resting.
		/// </summary>
		public void FixedStepsPlayer()
        {
            restPerformer.Rest(playerFormation);
			RotatePlayer();
        }


		public void FixedStepsEnemy()
		{
			restPerformer.Rest(enemyFormation);
			RotateEnemy();
		}


		/// <summary>
		/// Computes and applies in one call, so the returned result has already taken effect on the
		/// battalion.
		/// </summary>
		public RecompactResult RecompactPlayer()
		{
			var result = recompactPerformer.Recompact(playerFormation);
			recompactPerformer.ApplyRecompact(playerFormation.Battalion, result);
			return result;
		}


		public RecompactResult RecompactEnemy()
		{
			var result = recompactPerformer.Recompact(enemyFormation);
			recompactPerformer.ApplyRecompact(enemyFormation.Battalion, result);
			return result;
		}


		public EncourageResult EncourageMassPlayer()
		{
			var result = encouragePerformer.Encourage(playerFormation);
			encouragePerformer.ApplyEncourage(playerFormation, result);
			return result;
		}


		public EncourageResult EncourageMassEnemy()
		{
			var result = encouragePerformer.Encourage(enemyFormation);
			encouragePerformer.ApplyEncourage(enemyFormation, result);
			return result;
		}


		/// <summary>
		/// The amount is computed from the player leader, applied to the chosen mark (which also
		/// flags it as encouraged), and reported under the mark's name.
		/// </summary>
		public IndividualEncourageResult EncourageIndividual(IndividualEncouragementMark encouraged)
		{
			int amountRestored = encouragePerformer.IndividualEncourageAmount(playerFormation);
			encouragePerformer.ApplyEncourage(encouraged, amountRestored);
			return new IndividualEncourageResult(encouraged.CharName, amountRestored);
		}
		
		
        /// <summary>
        /// A bis lull returns without raising any event, while a battalion that cannot rotate
        /// raises PlayerRotateAborted. The attempted event fires before ApplyRotate, so handlers
        /// receive the result before it is applied.
        /// </summary>
        private void RotatePlayer()
        {
			if (isBis) { return; }

			if (!rotatePerformer.CanRotate(playerFormation.Battalion))
			{
				PlayerRotateAborted?.Invoke(this, null);
				return;
			}

			var result = rotatePerformer.Rotate(playerFormation);
			PlayerRotateAttempted?.Invoke(this, result);

			rotatePerformer.ApplyRotate(playerFormation, result);
        }


		private void RotateEnemy()
		{
			// When the enemy formation itself disallows rotation, it returns silently with no
			// aborted event, unlike the battalion check below.
			if (!enemyFormation.CanRotate) { return; }
			if (isBis) { return; }

			if (!rotatePerformer.CanRotate(enemyFormation.Battalion))
			{
				EnemyRotateAborted?.Invoke(this, null);
				return;
			}

			var result = rotatePerformer.Rotate(enemyFormation);
			EnemyRotateAttempted?.Invoke(this, result);

			rotatePerformer.ApplyRotate(enemyFormation, result);
		}
    }
}
