/*
 * Keeps two records of random happenings by id: a set of non-repeatable ids that have been used,
 * and a recent list sized by BeforeRepeat. Repeatable happenings are checked only against the
 * recent list, and non-repeatable ones only against the used set. Each record has its own clear
 * method.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.Collections;

namespace Vellezo.Cent.Camp.Happenings
{
	public class RandomHappeningTracker
	{
		private HashSet<string> usedNonRepeatable;
		private LimitedSizeList<string> recentHappenings;


		public RandomHappeningTracker(IHappeningConfiguration settings)
		{
			usedNonRepeatable = new HashSet<string>();
			recentHappenings = new LimitedSizeList<string>(settings.BeforeRepeat);
		}


		public IReadOnlyCollection<string> UsedNonRepeatable
		{
			get { return usedNonRepeatable; }
		}

		public IReadOnlyCollection<string> RecentHappenings
		{
			get { return recentHappenings; }
		}


		public bool IsNonRepeatableAllowed(string happeningId)
		{
			return !usedNonRepeatable.Contains(happeningId);
		}

		public void AddNonRepeatable(string happeningId)
		{
			// Non-repeatable ids are added to the recent list as well, so they take places in it
			// alongside repeatable ones.
			recentHappenings.Add(happeningId);
			usedNonRepeatable.Add(happeningId);
		}

		/// <summary>
		/// Makes every non-repeatable happening eligible again but leaves the recent list
		/// untouched.
		/// </summary>
		public void ClearNonRepeatable()
		{
			usedNonRepeatable.Clear();
		}


		public bool IsRepeatableAllowed(string happeningId)
		{
			return !recentHappenings.Contains(happeningId);
		}

		public void AddRepeatable(string happeningId)
		{
			recentHappenings.Add(happeningId);
		}

		public void ClearRepeatable()
		{
			recentHappenings.Clear();
		}
	}
}
