/*
 * Sits between LullController and Lull: it passes through the lull's steps and events, decides
 * which selectable steps each side may take from battalion and individual state, and handles
 * saving. The rotate events are not stored here; adding or removing a handler goes straight to the
 * wrapped Lull. Saving covers a manual save that may leave the scene and an autosave on close when
 * saving is allowed.
 */
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class LullModel
	{
		private readonly Lull lull;
		private bool canSave;
		private PersistenceInvoker persistenceInvoker; 
		private SignalBroadcaster gameAbandonedBroadcaster; 
		private SceneChanger afterSaveDestination;
		

		/// <summary>
		/// Handlers are attached directly to the Lull, so a later remove through the model detaches
		/// the same delegate.
		/// </summary>
		public event EventHandler<RotateResult> PlayerRotateAttempted
		{
			add
			{
				lull.PlayerRotateAttempted += value;
			}
			remove
			{
				lull.PlayerRotateAttempted -= value;
			}
		}
		public event EventHandler<RotateResult> EnemyRotateAttempted
		{
			add
			{
				lull.EnemyRotateAttempted += value;
			}
			remove
			{
				lull.EnemyRotateAttempted -= value;
			}
		}
		public event EventHandler PlayerRotateAborted
		{
			add
			{
				lull.PlayerRotateAborted += value;
			}
			remove
			{
				lull.PlayerRotateAborted -= value;
			}
		}
		public event EventHandler EnemyRotateAborted
		{
			add
			{
				lull.EnemyRotateAborted += value;
			}
			remove
			{
				lull.EnemyRotateAborted -= value;
			}
		}


		public LullModel(Lull lull, bool canSave, PersistenceInvoker persistenceInvoker, SignalBroadcaster gameAbandonedBroadcaster)
		{
			this.lull = lull;
			this.canSave = canSave;
			this.persistenceInvoker = persistenceInvoker;
			this.gameAbandonedBroadcaster = gameAbandonedBroadcaster;
		}

		public bool IsBis
		{
			get { return lull.IsBis; }
		}
		public bool CanSave
		{
			get { return canSave; }
		}


		/// <summary>
		/// Optional; when left unset, a manual save never leaves the scene.
		/// </summary>
		public void SetAfterSaveDestination(SceneChanger afterSaveDestination)
        {
			this.afterSaveDestination = afterSaveDestination;
        }


		public PlayerFightingUnit PlayerFormation
		{
			get { return lull.PlayerFormation; }
		}
		public EnemyFightingUnit EnemyFormation
		{
			get { return lull.EnemyFormation; }
		}


		/// <summary>
		/// Player fixed steps run before the enemy's, so player rotate events reach listeners
		/// first.
		/// </summary>
		public void FixedSteps()
        {
			lull.FixedStepsPlayer();
			lull.FixedStepsEnemy();
        }
		
		
		/// <summary>
		/// Prunes dead marks from the player's register, which changes the shared list, then adds
		/// IndividualEncourage when any remaining mark is Eligible. Example: a battalion below max
		/// cohesion with non-negative impetus plus one eligible mark gives [Recompact,
		/// IndividualEncourage].
		/// </summary>
		public ICollection<LullSelectableStep> AvailableSelectablePlayer()
		{
			var selectablesFromBattalion = AvailableSelectable(PlayerFormation.Battalion);

			PlayerFormation.IndividualEncourageRegister.RemoveAll(ier => !ier.IsAlive);
			if (PlayerFormation.IndividualEncourageRegister.Any(ier => ier.Eligible))
			{
				selectablesFromBattalion.Add(LullSelectableStep.IndividualEncourage);
			}

			return selectablesFromBattalion;
		}


		public ICollection<LullSelectableStep> AvailableSelectableEnemy()
		{
			return AvailableSelectable(EnemyFormation.Battalion);
		}


		/// <summary>
		/// Returns null when the enemy makes no choice; the controller logs that case.
		/// </summary>
		public LullSelectableStep? SelectStepEnemy(IEnumerable<LullSelectableStep> availableSteps)
		{
			return EnemyFormation.SelectLullStep(availableSteps);
		}


		public EncourageResult EncourageMassPlayer()
		{
			return lull.EncourageMassPlayer();
		}


		public EncourageResult EncourageMassEnemy()
		{
			return lull.EncourageMassEnemy();
		}


		public IndividualEncourageResult EncourageIndividual(IndividualEncouragementMark encouraged)
		{
			return lull.EncourageIndividual(encouraged);
		}


		public RecompactResult RecompactPlayer()
		{
			return lull.RecompactPlayer();
		}


		public RecompactResult RecompactEnemy()
		{
			return lull.RecompactEnemy();
		}


		/// <summary>
		/// Filters only on LacksImpetus, so marks already encouraged are included. The query is
		/// deferred and reflects the register when it is enumerated.
		/// </summary>
		public IEnumerable<IndividualEncouragementMark> PlayerIndividualsLackingImpetus()
		{
			return lull.PlayerFormation.IndividualEncourageRegister.Where(ier => ier.LacksImpetus);
		}


		/// <summary>
		/// The callback broadcasts that the game was abandoned and then changes scene, but only
		/// when a destination was set; it is handed to the manual save request.
		/// </summary>
		public void RequestSave()
		{
			Action abandon = () => {
				if (afterSaveDestination != null)
				{
					gameAbandonedBroadcaster.OnSignal();
					afterSaveDestination.GoToDestinationScene();
				}
			};

			persistenceInvoker.OnSaveManualRequest(abandon);
		}


		/// <summary>
		/// Autosaves with the battle flag only when this lull allows saving; otherwise closing
		/// saves nothing.
		/// </summary>
		public void RequestClose()
		{
			if (CanSave)
			{
				persistenceInvoker.OnSaveAutoRequest(isBattle: true);
			}
		}


		/// <summary>
		/// Recompact is offered when cohesion is below its maximum, and Encourage when unit impetus
		/// is strictly negative. A full-cohesion battalion with impetus 0 gets an empty list.
		/// </summary>
		private ICollection<LullSelectableStep> AvailableSelectable(Battalion battalion)
		{
			var availableSteps = new List<LullSelectableStep>();

			var cohesiveness = battalion.BattalionStats.Cohesiveness;
			if (cohesiveness.Cohesion < cohesiveness.MaxCohesion)
			{
				availableSteps.Add(LullSelectableStep.Recompact);
			}

			if (battalion.Unit.Morale.Impetus < 0)
			{
				availableSteps.Add(LullSelectableStep.Encourage);
			}

			return availableSteps;
		}
	}
}
