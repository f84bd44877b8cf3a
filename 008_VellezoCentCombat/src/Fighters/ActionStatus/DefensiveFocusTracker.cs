/*
 * Tracks a fighter's defensive focus. This covers the defense bonus bought with actions, a penalty
 * from preparing an attack, the fatigue charged when attacked while in focus, and a morale check
 * for staying defensive too many turns in a row. SetDefensiveFocus and SetPreparingAttackPenalty
 * change the combined DefenseModifier and raise ModifierChanged with the signed change. The
 * fighter's WasAttacked event applies fatigue and the morale check at most once until the next
 * reset. A turn ending outside defense mode zeroes the streak. The CooldownFinished event of the
 * cooldown created with 1 resets the bonus, the fatigue cost and the attacked flag.
 */
using Vellezo.Cent.Common.Cooldowns;
using Vellezo.Cent.Common.Rng;
using System;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class DefensiveFocusTracker
    {
        private readonly IDefenseFocusConfiguration settings;
        private readonly IFighter fighter;

        private ICooldown ownEffectCooldown;
        /// <summary>
        /// Defense mode is derived from this value being positive, so a zero or negative product of
        /// actions and BonusPerAction never counts as defense mode.
        /// </summary>
        private int defenseBonus;
        /// <summary>
        /// Added to the bonus in DefenseModifier, but it has no effect on IsDefenseMode.
        /// </summary>
        private int preparingAttackPenalty;
        private int defenseFatigueCost;

        /// <summary>
        /// RegisterExclusiveUse(true) increments this, and RegisterExclusiveUse(false) or a turn
        /// ending outside defense mode zeroes it. CheckMoraleLoss compares it with
        /// ImpetusLossTurns.
        /// </summary>
        private int consecutiveTurnsDefendedOnly;
        /// <summary>
        /// Latches on the first attack while in focus, so fatigue and the morale check apply once.
        /// Reset clears it.
        /// </summary>
        private bool wasAttackedDefenseMode;

        public event EventHandler<int> ModifierChanged;
        public event EventHandler<DefensiveMoraleLossEventArgs> TooDefensiveMoraleLost;
        public event EventHandler<DefensiveLossAvertedEventArgs> TooDefensiveLossAverted;

        public DefensiveFocusTracker(IFighter fighter, IDefenseFocusConfiguration settings)
        {
            this.settings = settings;
            this.fighter = fighter;
            defenseBonus = 0;
            preparingAttackPenalty = 0;

            // The cooldown's finish event is the only path here that resets the focus after
            // construction.
            ownEffectCooldown = new Cooldown(1);
            ownEffectCooldown.CooldownFinished += OwnEffectCooldown_CooldownFinished;

            // ModifierChanged cannot have subscribers yet at this point, so the setter call inside
            // Reset raises nothing.
            Reset();

            fighter.WasAttacked += Fighter_Attacked;
            fighter.TurnEnded += Fighter_TurnEnded;
        }

        public bool IsDefenseMode => defenseBonus > 0;
        public int DefenseModifier => defenseBonus + preparingAttackPenalty;

        public ICooldown OwnEffectCooldown => ownEffectCooldown;

        /// <summary>
        /// The setter raises ModifierChanged with the new value minus the old one, so going from 0
        /// to 6 raises +6. It raises even when the value is unchanged, passing 0.
        /// </summary>
        private int DefenseBonus
        {
            get => defenseBonus;
            set
            {
                int change = defenseBonus;
                defenseBonus = value;
                ModifierChanged?.Invoke(this, defenseBonus - change);
            }
        }

        public void SetDefensiveFocus(int actionsSpent)
        {
            // The bonus is replaced rather than added to. With BonusPerAction 3, calling with 2
            // actions and then with 1 action sets 6 and then 3, raising +6 and then -3.
            DefenseBonus = DefenseBonusPeek(actionsSpent);
        }

        public void RegisterExclusiveUse(bool isExclusive)
        {
            if(isExclusive)
            {
                consecutiveTurnsDefendedOnly++;
            }
            else
            {
                consecutiveTurnsDefendedOnly = 0;
            }

        }

        /// <summary>
        /// Computes the bonus without applying it. For example, 2 actions at BonusPerAction 3 give
        /// 6.
        /// </summary>
        public int DefenseBonusPeek(int actionsSpent)
        {
            return actionsSpent * settings.BonusPerAction;
        }

        public void SetFatigueCost(int cost)
        {
            defenseFatigueCost = cost;
        }

        public void SetPreparingAttackPenalty(int penalty)
        {
            // Raises ModifierChanged only on an actual change, passing the signed difference. For
            // example, going from -2 to -4 raises -2.
            if (preparingAttackPenalty != penalty)
            {
                int change = penalty - preparingAttackPenalty;
                preparingAttackPenalty = penalty;
                ModifierChanged?.Invoke(this, change);
            }
        }

        private void Fighter_Attacked(object sender, EventArgs e)
        {
            RegisterAttack();
        }

        private void Fighter_TurnEnded(object sender, EventArgs e)
        {
            // A turn that ends outside defense mode breaks the streak of defensive-only turns.
            if(!IsDefenseMode)
            {
                consecutiveTurnsDefendedOnly = 0;
            }
        }

        private void OwnEffectCooldown_CooldownFinished(object sender, EventArgs e)
        {
            Reset();
        }

        private void Reset()
        {
            DefenseBonus = 0;
            defenseFatigueCost = 0;
            wasAttackedDefenseMode = false;
        }

        /// <summary>
        /// Returns SpeedFactorBase while in defense mode and 0 otherwise. The attacked reduction is
        /// reported separately by GetSpeedFactorWasAttacked.
        /// </summary>
        public int GetSpeedFactor()
        {
            if (IsDefenseMode)
            {
                return settings.SpeedFactorBase;
            }

            return 0;
        }

        public int GetSpeedFactorWasAttacked()
        {
            if (wasAttackedDefenseMode)
            {
                return settings.SpeedFactorAttacked;
            }

            return 0;
        }

        private void RegisterAttack()
        {
            // Only the first attack during defense mode charges fatigue and checks morale. Later
            // attacks do nothing until Reset clears the flag.
            if(IsDefenseMode && !wasAttackedDefenseMode)
            {
                fighter.AddShortTermFatigue(defenseFatigueCost);

                wasAttackedDefenseMode = true;
                CheckMoraleLoss();
            }
        }

        private void CheckMoraleLoss()
        {
            // With ImpetusLossTurns at 2, counts from 0 to 2 return here and counts of 3 or more
            // go on to the roll.
            if (consecutiveTurnsDefendedOnly <= settings.ImpetusLossTurns)
            {
                return;
            }

            // The roll value is Discipline minus the configured difficulty, so Discipline 5 and
            // difficulty 2 give 3. RollDice decides success from that value.
            RollResult result = RandomLocator.RandomGenerator.RollDice(fighter.Character.Skills.Discipline - settings.ImpetusLossDisciplineDifficulty);

            if (result.IsSuccessful)
            {
                TooDefensiveLossAverted?.Invoke(this, new DefensiveLossAvertedEventArgs(fighter, result));
                return;
            }

            // Impetus is lowered by the configured amount, and the event reports that same amount.
            fighter.Character.NonAbilityStats.Morale.Impetus -= settings.ImpetusLoss;
            TooDefensiveMoraleLost?.Invoke(this, new DefensiveMoraleLossEventArgs(fighter, result, settings.ImpetusLoss));
        }

    }

    /// <summary>
    /// Event data for an averted morale loss, carrying the defending fighter and its roll.
    /// </summary>
    public class DefensiveLossAvertedEventArgs : EventArgs
    {
        public DefensiveLossAvertedEventArgs(IFighter defender, RollResult rollResult)
        {
            Defender = defender;
            RollResult = rollResult;
        }

        public IFighter Defender { get; private set; }
        public RollResult RollResult { get; private set; }
    }

    /// <summary>
    /// Event data for a morale loss, carrying the defending fighter, its failed roll and the
    /// impetus removed.
    /// </summary>
    public class DefensiveMoraleLossEventArgs : EventArgs
    {
        public DefensiveMoraleLossEventArgs(IFighter defender, RollResult rollResult, int moraleLoss)
        {
            Defender = defender;
            RollResult = rollResult;
            MoraleLoss = moraleLoss;
        }

        public IFighter Defender { get; private set; }
        public RollResult RollResult { get; private set; }
        public int MoraleLoss { get; private set; }
    }

}
