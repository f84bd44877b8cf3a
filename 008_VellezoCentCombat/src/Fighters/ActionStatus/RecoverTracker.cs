/*
 * Tracks a fighter's Recover attempts and Recoup Focus state. It counts consecutive failed
 * Recovers, sums stance damage since the last turn end, and raises RecoupFocusStarted and
 * RecoupFocusFinished. It relies on the fighter's ActionEnded and TurnEnded events to reset these
 * at the right moments. The Recoup Focus cooldown is created here but never advanced by this
 * class.
 */
using Vellezo.Cent.Common.Cooldowns;
using Vellezo.Cent.Combat.Fighters.Cooldowns;
using System;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class RecoverTracker
    {
        private bool isLastActionFailedRecover;
        private bool recoupFocusUsedThisTurn;

        private readonly IRecoupFocusConfiguration recoupFocusSettings;
        private readonly ICooldown recoupFocusCooldown;

        private int consecutiveRecoversFailed;
        private int stanceDamageSinceLastTurn;

        public int ConsecutiveRecoversFailed => consecutiveRecoversFailed;
        public int StanceDamageSinceLastTurn => stanceDamageSinceLastTurn;

        public ICooldown RecoupFocusCooldown => recoupFocusCooldown;

        public RecoverTracker(IFighter fighter, IRecoupFocusConfiguration recoupFocusSettings, ICooldownConfiguration cooldownSettings)
        {
            this.recoupFocusSettings = recoupFocusSettings;
            Reset();

            recoupFocusCooldown = new Cooldown(cooldownSettings.RecoupFocus);

            fighter.ActionEnded += new EventHandler(Fighter_ActionEnded);
            fighter.TurnEnded += new EventHandler(Fighter_TurnEnded);
        }

        public event EventHandler RecoupFocusStarted;
        public event EventHandler RecoupFocusFinished;

        public void Reset()
        {
            isLastActionFailedRecover = false;
            recoupFocusUsedThisTurn = false;
            consecutiveRecoversFailed = 0;
            stanceDamageSinceLastTurn = 0;
        }

        public void RegisterRecoverAttempt()
        {
            // Set Recoup Focus active status to false
            RecoupFocusFinished?.Invoke(this, null);
        }

        public void RegisterStanceDamage(int effectiveDamage)
        {
            stanceDamageSinceLastTurn += effectiveDamage;
        }

        /// <summary>
        /// Must be called before the failed action's ActionEnded fires; the flag it sets is what
        /// stops the counter from being reset at that action end.
        /// </summary>
        public void IncreaseConsecutiveFailures()
        {
            consecutiveRecoversFailed++;
            isLastActionFailedRecover = true;
        }

        public void SetRecoupFocus()
        {
            recoupFocusUsedThisTurn = true;
            RecoupFocusStarted?.Invoke(this, null);
        }

        public int RecoupFocusCooldownAlteration(int remainingActions, int fatigueLevel)
        {
            int bonusRemaining = remainingActions * recoupFocusSettings.CooldownRemainingActions;
            int malusFatigue = fatigueLevel * recoupFocusSettings.CooldownFatigueLevel;

            // Fatigue adds and remaining actions subtract, so the result can be negative.
            return malusFatigue - bonusRemaining;
        }

        private void Fighter_ActionEnded(object sender, EventArgs e)
        {
            // Example: two failed Recovers in a row leave the counter at 2; any action that ends
            // without a failure call resets it to 0.
            if (!isLastActionFailedRecover)
            {
                consecutiveRecoversFailed = 0;
            }
            isLastActionFailedRecover = false;
        }

        private void Fighter_TurnEnded(object sender, EventArgs e)
        {
            stanceDamageSinceLastTurn = 0;
            // Recoup Focus survives the end of the turn in which it was set. At the next turn end
            // without a new SetRecoupFocus, RecoupFocusFinished is raised, and it is raised at
            // every such turn end even if Recoup Focus was not active.
            if (recoupFocusUsedThisTurn)
            {
                recoupFocusUsedThisTurn = false;
            }
            else
            {
                RecoupFocusFinished?.Invoke(this, null);
            }
        }
    }
}
