/*
 * Listens for random happenings launched by the launcher and records each one in the random
 * happening tracker, as repeatable or non-repeatable according to the event's flag. This lets
 * later selections exclude it. The monitor subscribes on construction. Dispose unsubscribes once,
 * and later calls do nothing.
 */
using System;
using Vellezo.Cent.Camp.Happenings.Mini;

namespace Vellezo.Cent.Camp.Happenings
{
	public sealed class RandomHappeningMonitor : IDisposable
	{
		private HappeningLauncher launcher;
		private HappeningAccessor accessor;
		private bool disposed;


		public RandomHappeningMonitor(HappeningLauncher launcher, HappeningAccessor accessor)
		{
			this.launcher = launcher;
			this.accessor = accessor;
			disposed = false;

			launcher.RandomHappeningLaunched += Launcher_RandomHappeningLaunched;
		}


		public void Dispose()
		{
			if (!disposed)
			{
				disposed = true;
				launcher.RandomHappeningLaunched -= Launcher_RandomHappeningLaunched;
			}
		}


		private void Launcher_RandomHappeningLaunched(object sender, RandomHappeningEventArgs e)
		{
			if (e.IsRepeatable)
			{
				accessor.GetRandomTracker()
					.AddRepeatable(e.HappeningId);
			}
			else
			{
				accessor.GetRandomTracker()
					.AddNonRepeatable(e.HappeningId);
			}
		}
	}
}
