/*
 * Works out how many actions a fighter gets each round. UpdateSpeedFactor rebuilds a list of
 * modifiers from quickness, stance, fatigue, morale, attitude and defensive focus, then adds their
 * total to a running speed factor. Crossing the gain or lose limit turns into one extra or one
 * fewer action for the round. The Consume methods then move actions from remaining to used, and
 * ActionsReset, SpeedChanged and ActionsConsumed report each change.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Modifiers.Identifiers;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Speed
{
    public class SpeedFactorTracker
    {
        private readonly IFighter fighter;
        private readonly ISpeedFactorConfiguration settings;
        private readonly MoraleDecipherer moraleDecipherer;

        /// <summary>
        /// Running remainder carried between rounds; the limit amount is taken out of it whenever
        /// an action is gained or lost.
        /// </summary>
        private int speedFactorCurrent;
        /// <summary>
        /// Actions still available this round. Consuming lowers it, and each UpdateCurrentSpeed
        /// resets it.
        /// </summary>
        private int roundActions;
        private int roundActionsUsed;
        private ModifierList roundModifiers;
        
        
        // ----------
        // Properties
        
        public int RoundActions => this.roundActions;
        public int RoundActionsUsed => this.roundActionsUsed;
        public bool HasSpentAction => this.roundActionsUsed > 0;
        public int SpeedFactorCurrent => this.speedFactorCurrent;
        public ModifierList RoundModifiers => this.roundModifiers;



        // ----------
        // Methods

        public SpeedFactorTracker(
            IFighter fighter, 
            ISpeedFactorConfiguration settings,
            MoraleDecipherer moraleDecipherer)
        {
            this.fighter = fighter;
            this.settings = settings;
            this.moraleDecipherer = moraleDecipherer;

            this.speedFactorCurrent = 0;
            this.roundActions = settings.NormalActionsPerRound;
            this.roundActionsUsed = 0;

            this.roundModifiers = new ModifierList();
        }
        
        
        
        public void UpdateSpeedFactor()
        {
            // Modifiers must be rebuilt first, because UpdateCurrentSpeed adds their total.
            this.UpdateRoundModifiers();
            this.UpdateCurrentSpeed();
        }

        /// <summary>
        /// Register the effectively expended actions and notify the fighter.
        /// </summary>
        /// <param name="actionsConsumed"></param>
        public void ConsumeActions(int actionsConsumed)
        {
            // Each consumed action moves from roundActions to roundActionsUsed, so their sum stays
            // the same within a round.
            roundActions -= actionsConsumed;
            roundActionsUsed += actionsConsumed;
            this.ActionsConsumed?.Invoke(this, actionsConsumed);
        }

        public void ConsumeAction()
        {
            ConsumeActions(1);
        }

        public void ConsumeAllRoundActions()
        {
            // Consumes whatever remains, which leaves roundActions at zero and counts all of them
            // as used.
            ConsumeActions(roundActions);
        }
        
        
        public event System.EventHandler<SpeedChangedEventArgs> SpeedChanged;
        public event System.EventHandler ActionsReset;
        public event System.EventHandler<int> ActionsConsumed;
        
        
        
        private void UpdateRoundModifiers()
        {
            // Cleared every round, so the list holds only this round's modifiers.
            this.roundModifiers.Clear();
            
            var attributes = this.fighter.Character.EffectiveAttributes;
            var nonAbilities = this.fighter.Character.NonAbilityStats;
            
            // Quickness and morale are always listed, even at zero; the other sources are left out
            // when they add nothing.
            var quicknessModifier = this.GetQuicknessModifier(attributes.Quickness);
            this.AddToRoundModifiers(ModifierTypeSpeedFactor.Quickness, quicknessModifier);
            
            var stanceModifier = this.GetStanceModifier(nonAbilities.Stance.MissingStanceToMax);
            this.AddToRoundModifiers(ModifierTypeSpeedFactor.Stance, stanceModifier, true);
            
            var fatigueModifier = this.GetFatigueModifier(nonAbilities.Fatigue.FatigueLevel());
            this.AddToRoundModifiers(ModifierTypeSpeedFactor.Fatigue, fatigueModifier, true);
            
            var moraleModifier = this.GetMoraleModifier(nonAbilities.Morale.CurrentMorale);
            this.AddToRoundModifiers(ModifierTypeSpeedFactor.Morale, moraleModifier);
            
            var attitudeModifier = this.fighter.AttitudeStatus.Attitude.GetSpeedFactorModifier(attributes);
            this.AddToRoundModifiers(ModifierTypeSpeedFactor.Attitude, attitudeModifier, true);

            var defenseModifier = this.fighter.DefensiveFocusStatus;
            this.AddToRoundModifiers(ModifierTypeSpeedFactor.DefensiveFocus, defenseModifier.GetSpeedFactor(), true);
            this.AddToRoundModifiers(ModifierTypeSpeedFactor.DefensiveFocusWasAttacked, defenseModifier.GetSpeedFactorWasAttacked(), true);
        }
        
        private void UpdateCurrentSpeed()
        {
            // The round starts from the normal action count before any gain or loss, and
            // ActionsReset fires before SpeedChanged.
            this.roundActions = settings.NormalActionsPerRound;
            this.roundActionsUsed = 0;
            this.ActionsReset?.Invoke(this, null);
            
            this.speedFactorCurrent += this.roundModifiers.GetTotal();
            
            // Factor after this round's modifiers are added but before the limit adjustment; it is
            // reported as its own field.
            var speedFactorMod = this.speedFactorCurrent;
            
            // At most one action is gained or lost per update. For example, if LimitActionGain
            // were 10 and the factor 4, a round total of 7 gives 11; that leaves 1 and grants one
            // extra action. If LimitActionLose were -10, a factor of -15 becomes -5 and one action
            // is lost.
            if (this.speedFactorCurrent >= settings.LimitActionGain)
            {
                this.speedFactorCurrent -= settings.LimitActionGain;
                this.roundActions++;
            } else if (this.speedFactorCurrent <= settings.LimitActionLose)
            {
                this.speedFactorCurrent -= settings.LimitActionLose;
                this.roundActions--;
            }
            
            // Reports the round's modifier total, the factor before adjustment, the action change
            // relative to normal (+1, -1 or 0) and the remainder carried forward.
            var speedInfo = new SpeedChangedInfo(
                roundModifiers.GetTotal(), 
                speedFactorMod,
                roundActions - settings.NormalActionsPerRound,
                speedFactorCurrent);
            this.SpeedChanged?.Invoke(this, new SpeedChangedEventArgs(speedInfo));
        }

        private void AddToRoundModifiers(ModifierType modType, int modifier, bool excludeIfZero = false) {
            if (excludeIfZero && modifier == 0)
            {
                return;
            }
            roundModifiers.Add(new ModifierExpression(modType, modifier));
        }

        private int GetQuicknessModifier(int quickness)
        {
            // Maps quickness 1 to QuicknessLowestFactor and 99 to QuicknessHighestFactor, scaling
            // linearly in between; quickness 50 gives a fraction of 49/98 = 0.5, halfway.
            // Mathf.Lerp clamps its fraction, so values outside 1 to 99 give the end factors.
            return MathHelper.AccurateFloor(Mathf.Lerp(
                settings.QuicknessLowestFactor,
                settings.QuicknessHighestFactor,
                (quickness - 1)/98.0f)
            );
        }

        private int GetStanceModifier(int stanceLacking) {
            // Linear in the missing stance: each missing point contributes StanceLackFactor.
            return stanceLacking * settings.StanceLackFactor;
        }

        private int GetFatigueModifier(int fatigueLevel) {
            return fatigueLevel * settings.FatigueMalusPerLevel;
        }

        private int GetMoraleModifier(int morale) {
            // The decipherer's result for the current morale is scaled by MoraleBonusFactor.
            return this.moraleDecipherer.GetMoraleModifier(morale) * settings.MoraleBonusFactor;
        }
    }
}
