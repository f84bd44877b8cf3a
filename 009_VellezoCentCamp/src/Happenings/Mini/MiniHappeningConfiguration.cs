/*
 * Asset holding the tuning numbers for mini-happening pacing, exposed read-only through
 * IMiniHappeningConfiguration. SkipMiniHappening reads the chance, streak and break values on
 * every turn. PauseAfterEvent and BeforeRepeat are read only when a MiniHappeningTracker is
 * constructed, so changing them affects only trackers created afterwards.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class MiniHappeningConfiguration : ScriptableObject, IMiniHappeningConfiguration
	{
		[SerializeField]
		[Tooltip("Chance that no MiniHappening is selected for a turn")]
		private float nothingChance;

		/// <summary>
		/// The skip check compares the streak with this value before rolling. With a value of 0,
		/// the roll is never made and no turn is skipped by chance.
		/// </summary>
		[SerializeField]
		[Tooltip("How many turns with no MiniHappening selected by chance can happen in a row before a MiniHappening is forced")]
		private int nothingMaxTurns;

		[SerializeField]
		[Tooltip("How many turns must pass after a MiniHappening before another MiniHappening is possible")]
		private int pauseAfterEvent;

		[SerializeField]
		[Tooltip("How many MiniHappenings must take place before the same MiniHappening type can be repeated")]
		private int beforeRepeat;

		/// <summary>
		/// Compared with the turn's current number using &lt;=, so a value of 2 skips turns
		/// numbered up to 2.
		/// </summary>
		[SerializeField]
		[Tooltip("The first n turns of a Camp Phase in which MiniHappening cannot take place")]
		private int breakInitial;

		[SerializeField]
		[Tooltip("The last n turns of a Camp Phase in which MiniHappening cannot take place")]
		private int breakBeforeEnd;


		public float NothingChance
		{
			get { return nothingChance; }
		}

		public int NothingMaxTurns
		{
			get { return nothingMaxTurns; }
		}

		public int PauseAfterEvent
		{
			get { return pauseAfterEvent; }
		}

		public int BeforeRepeat
		{
			get { return beforeRepeat; }
		}

		public int BreakInitial
		{
			get { return breakInitial; }
		}

		public int BreakBeforeEnd
		{
			get { return breakBeforeEnd; }
		}


		void OnValidate()
		{
		}
	}
}
