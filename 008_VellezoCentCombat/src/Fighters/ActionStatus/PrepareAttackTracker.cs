/*
 * Tracks a fighter's Prepare Attack stance: the attack bonus it builds, the defense penalty it
 * places on the fighter's DefensiveFocusTracker, and when the stance ends. Callers invoke
 * PrepareAttack and BotchedPrepare, and the fighter's TurnEnded and AttackSuffered events drive
 * everything else. At a turn end, a stance used that turn carries on. An unused stance also
 * carries on while the cooldown is not running; otherwise the bonus drops to zero, the penalty is
 * cleared and PrepareAttackFinished is raised.
 */
using Vellezo.Cent.Common.Cooldowns;
using Vellezo.Cent.Combat.Fighters.Cooldowns;
using System;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class PrepareAttackTracker
    {
        private readonly IPrepareAttackConfiguration settings;
        private readonly IFighter fighter;
        private readonly DefensiveFocusTracker defensiveFocusStatus;

        private int attackBonus;
        private bool usedThisTurn;

        public event EventHandler PrepareAttackStarted;
        public event EventHandler PrepareAttackBotched;
        public event EventHandler PrepareAttackFinished;
        public event EventHandler<int> ModifierChanged;

        public PrepareAttackTracker(IFighter fighter, DefensiveFocusTracker defensiveFocusStatus, 
            IPrepareAttackConfiguration settings, ICooldownConfiguration cooldownSettings)
        {
            this.fighter = fighter;
            this.defensiveFocusStatus = defensiveFocusStatus;
            this.settings = settings;

            cooldown = new Cooldown(cooldownSettings.PrepareAttack);

            fighter.TurnEnded += new EventHandler(Fighter_TurnEnded);
            usedThisTurn = false;

            ResetPreparing();

            this.fighter.AttackSuffered += new EventHandler<int>(Fighter_AttackSuffered);
        }

        private ICooldown cooldown;
        public ICooldown Cooldown => cooldown;

        public int AttackBonus
        {
            get => attackBonus;
            private set
            {
                int old = attackBonus;
                attackBonus = value;
                // Listeners receive the change, not the new value: going from 9 to 0 passes -9,
                // and setting an equal value passes 0.
                ModifierChanged?.Invoke(this, attackBonus - old);
            }
        }

        public void PrepareAttack(int actionsSpent)
        {
            usedThisTurn = true;
            AttackBonus = CalculateAttackBonus(actionsSpent);
            // The penalty depends only on Discipline, not on how many actions were spent.
            defensiveFocusStatus.SetPreparingAttackPenalty(CalculateDefenseMalus());
            PrepareAttackStarted?.Invoke(this, null);
        }

        public void BotchedPrepare(bool fromAttackSuffered)
        {
            // A botch caused by a suffered attack does not count as using the stance this turn, so
            // the turn end can still finish the stance if the cooldown is running.
            if (!fromAttackSuffered)
            {
                usedThisTurn = true;
            }
            AttackBonus = 0;
            // Only the bonus is zeroed. The defense penalty is set again rather than removed, and
            // stays until the turn-end path clears it.
            defensiveFocusStatus.SetPreparingAttackPenalty(CalculateDefenseMalus());
            PrepareAttackBotched?.Invoke(this, null);
        }

        /// <summary>
        /// Computes the bonus without changing any state or raising events.
        /// </summary>
        public int AttackBonusPeek(int actionsSpent)
        {
            return CalculateAttackBonus(actionsSpent);
        }

        private void Fighter_TurnEnded(object sender, EventArgs e)
        {
            if (usedThisTurn)
            {
                // Used a Prepare Attack this turn, so the stance continues
                usedThisTurn = false;
            }
            else if (cooldown.IsCooldown)
            {
                // Can't use Prepare Attack this turn, so stop it
                ResetPreparing();
                defensiveFocusStatus.SetPreparingAttackPenalty(0);
                PrepareAttackFinished?.Invoke(this, null);
            }
        }

        private void Fighter_AttackSuffered(object sender, int e)
        {
            // Only a stance with a positive bonus is botched, so hits after the first botch do not
            // raise the event again.
            if (AttackBonus > 0)
            {
                BotchedPrepare(true);
            }
        }

        private int CalculateAttackBonus(int actionsSpent)
        {
            // Example: 2 actions at 3 per action gives 6, plus Discipline 7 divided by 2 with
            // integer division gives 3, for 9 in total. Both divisors must be non-zero.
            int basic = actionsSpent * settings.BonusPerAction;
            int additional = fighter.Character.Skills.Discipline / settings.BonusDisciplineDivisor;
            return basic + additional;
        }

        private int CalculateDefenseMalus()
        {
            return settings.MaxDefenseMalus + fighter.Character.Skills.Discipline / settings.MalusDisciplineDivisor;
        }

        private void ResetPreparing()
        {
            AttackBonus = 0;
        }
    }
}
