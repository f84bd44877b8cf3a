/*
 * Places combat fighters into eight fixed screen slots: one for the player, three for allies and
 * four for enemies. Init must run first. It gives each slot its prefab, with the enemy prefab
 * going to the four enemy slots, and a position tracker that all slots share. SetInitialFighters
 * then fills the slots at the start of combat, and AddFighter places fighters that join later.
 * Performance tracking and the end of combat are passed on to all eight slots in the same fixed
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Performance;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
	public class CombatParticipantsContainer : MonoBehaviour, IFinishCombatListener
	{
		/// <summary>
		/// A single instance that Init hands to every placement, so all eight slots share one
		/// tracker.
		/// </summary>
		private readonly FighterPositionTracker positionTracker = new FighterPositionTracker();

		[Header("Fighter Placements")]
		[SerializeField]
		private FighterPlacement placementPlayer;

		[SerializeField]
		private FighterPlacement placementAlly1;

		[SerializeField]
		private FighterPlacement placementAlly2;

		[SerializeField]
		private FighterPlacement placementAlly3;

		[SerializeField]
		private FighterPlacement placementEnemy;

		[SerializeField]
		private FighterPlacement placementEnemy2;

		[SerializeField]
		private FighterPlacement placementEnemy3;

		[SerializeField]
		private FighterPlacement placementEnemy4;

		[Space(5)]
		[SerializeField]
		private FighterUI fighterUIPrefab;

		[SerializeField]
		[Tooltip("Prefab used for enemy fighters")]
		private FighterUI fighterUIEnemyPrefab;
		
		/// <summary>
		/// Must run before any fighter is loaded, because the placements only receive their prefab
		/// and the tracker here.
		/// </summary>
		public void Init()
		{
			placementPlayer.Init(fighterUIPrefab, positionTracker);
			placementAlly1.Init(fighterUIPrefab, positionTracker);
			placementAlly2.Init(fighterUIPrefab, positionTracker);
			placementAlly3.Init(fighterUIPrefab, positionTracker);
			placementEnemy.Init(fighterUIEnemyPrefab, positionTracker);
			placementEnemy2.Init(fighterUIEnemyPrefab, positionTracker);
			placementEnemy3.Init(fighterUIEnemyPrefab, positionTracker);
			placementEnemy4.Init(fighterUIEnemyPrefab, positionTracker);
		}

		/// <summary>
		/// Loads the player side before the enemies. The first element of allies always goes to the
		/// player slot, not to an ally slot.
		/// </summary>
		public void SetInitialFighters(IEnumerable<IFighter> allies, IEnumerable<IFighter> enemies)
		{
			LoadPlayerSide(allies);
			LoadEnemies(enemies);
		}

		/// <summary>
		/// A player-side fighter added here never takes the player slot. It goes to the first free
		/// ally slot.
		/// </summary>
		public void AddFighter(IFighter fighter)
		{
			if (fighter.Side.IsPlayerSide)
			{
				LoadAlly(fighter);
			}
			else
			{
				LoadEnemy(fighter);
			}
		}

		public void RegisterPerformanceTracker(CombatPerformance performance)
		{
			placementPlayer.RegisterPerformanceTracker(performance);
			placementAlly1.RegisterPerformanceTracker(performance);
			placementAlly2.RegisterPerformanceTracker(performance);
			placementAlly3.RegisterPerformanceTracker(performance);
			placementEnemy.RegisterPerformanceTracker(performance);
			placementEnemy2.RegisterPerformanceTracker(performance);
			placementEnemy3.RegisterPerformanceTracker(performance);
			placementEnemy4.RegisterPerformanceTracker(performance);
		}
		
		/// <summary>
		/// Passes the end of combat to every slot, whether or not a fighter occupies it.
		/// </summary>
		public void CombatFinished()
		{
			placementPlayer.CombatFinished();
			placementAlly1.CombatFinished();
			placementAlly2.CombatFinished();
			placementAlly3.CombatFinished();
			placementEnemy.CombatFinished();
			placementEnemy2.CombatFinished();
			placementEnemy3.CombatFinished();
			placementEnemy4.CombatFinished();
		}
		
		private void LoadEnemies(IEnumerable<IFighter> enemies)
		{
			foreach (var enemy in enemies)
			{
				LoadEnemy(enemy);
			}
		}
		
		/// <summary>
		/// First() throws on an empty sequence, so the player must be present. With three fighters,
		/// the first goes to placementPlayer, the second to placementAlly1 and the third to
		/// placementAlly2. Skip(1) enumerates the sequence a second time.
		/// </summary>
		private void LoadPlayerSide(IEnumerable<IFighter> playerAndAllies)
		{
			placementPlayer.LoadFighter(playerAndAllies.First());
			foreach (var ally in playerAndAllies.Skip(1))
			{
				LoadAlly(ally);
			}
		}
		
		/// <summary>
		/// Takes the first free enemy slot in fixed order. If slots one and two are taken, the
		/// enemy goes to placementEnemy3. The fourth slot is the fallback and is chosen without
		/// checking IsFree.
		/// </summary>
		private void LoadEnemy(IFighter enemy)
		{
			FighterPlacement freePlacement;
			if (placementEnemy.IsFree)
			{
				freePlacement = placementEnemy;
			}
			else if (placementEnemy2.IsFree)
			{
				freePlacement = placementEnemy2;
			}
			else if (placementEnemy3.IsFree)
			{
				freePlacement = placementEnemy3;
			}
			else
			{
				freePlacement = placementEnemy4;
			}
				
			freePlacement.LoadFighter(enemy);
		}
		
		/// <summary>
		/// Uses the same order rule as LoadEnemy across the three ally slots, with placementAlly3
		/// as the unchecked fallback.
		/// </summary>
		private void LoadAlly(IFighter ally)
		{
			FighterPlacement freePlacement;
			if (placementAlly1.IsFree)
			{
				freePlacement = placementAlly1;
			}
			else if (placementAlly2.IsFree)
			{
				freePlacement = placementAlly2;
			}
			else
			{
				freePlacement = placementAlly3;
			}
				
			freePlacement.LoadFighter(ally);
		}
		
		private void Awake()
		{
		}
		
		private void OnValidate()
		{
		}
	}
}
