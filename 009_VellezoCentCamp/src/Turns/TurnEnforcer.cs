/*
 * Applies the current turn's rules: the appointment block and at most one happening. Nothing runs
 * once all turns are completed, which also keeps CurrentTurn from reading past the end of the
 * list.
 */
using Vellezo.Cent.Camp.Happenings;
using UnityEngine;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnEnforcer
    {
        TurnCount                   turnCount;
        AppointBlockEnforcer        appointBlocker;
        HappeningLauncher           happeningLauncher;
        RandomHappeningSelector     randomHappeningSelector;


        public TurnEnforcer(TurnCount turnCount, AppointBlockEnforcer appointBlocker, HappeningLauncher happeningLauncher, RandomHappeningSelector randomHappeningSelector)
        {
            this.turnCount = turnCount;
            this.appointBlocker = appointBlocker;
            this.happeningLauncher = happeningLauncher;
            this.randomHappeningSelector = randomHappeningSelector;
        }

        public HappeningLauncher HappeningLauncher { get { return happeningLauncher; } }


        public void EnforceCurrentTurn()
        {
            if(turnCount.IsCompleted)
            {
                return;
            }

            CampTurn campTurn = turnCount.CurrentTurn;

            // The block is enforced on every call, before any happening check, whether or not a
            // happening is already launched.
            appointBlocker.EnforceBlock(campTurn);

            // A fixed happening wins only if it can happen now and nothing is launched yet; if it
            // exists but cannot happen, the random cluster is tried instead.
            if(campTurn.HasFixedHappening && campTurn.FixedHappening.CanHappen() && !happeningLauncher.IsAlreadyLaunched)
            {
                happeningLauncher.SetHappeningFixed(campTurn.FixedHappening);
            }
            else if(campTurn.HasRandomHappening && !happeningLauncher.IsAlreadyLaunched)
            {
                RandomHappening selectedHappening = randomHappeningSelector.Select(campTurn.RandomHappeningCluster.AvailableHappenings);

                // If the selector returns null, no happening is set for this turn.
                if(selectedHappening != null)
                {
                    happeningLauncher.SetHappeningRandom(selectedHappening.Happening, selectedHappening.IsRepeatable);
                }
            }
        }
    }
}
