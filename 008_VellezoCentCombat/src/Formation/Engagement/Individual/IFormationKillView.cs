/*
 * View for the formation kill sequence. It raises events for execute, continue, skip, published
 * messages, rolls and the move into combat. It accepts calls that load both battalions, show
 * support, modifiers and rolls for threats and kills, refresh damage totals, and switch into and
 * out of a combat-like layout.
 */
using System;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Modifiers;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    public interface IFormationKillView
    {
        //Events, handled by the presenter
        event EventHandler ExecuteRequested;
        event EventHandler ContinueRequested;
        event EventHandler SkipCombatRequested;
        event EventHandler ThreatMessagePublished;
        event EventHandler KillMessagePublished;
        event EventHandler RollPublished;
        event EventHandler TransitioningToCombat;
        
        void LoadParticipants(Battalion attacker, Battalion defender);
        void ShowFormationAttackSupport(FormationAttackSupport formationAttackSupport);
        void ShowThreatModifier(ModifierList modifiers);
        void ShowKillModifier(ModifierList modifiers);
        void ShowThreatRoll(SingleAttemptResult result);
        void ShowKillRoll(SingleAttemptResult result);
        [UsedImplicitly] void ShowSkippedCombatResult(SkippedCombatResultPresentation result);
        
        /// <summary>
        /// Takes the damage to each side for this step, then the accumulated totals, in the same
        /// order as RefreshDamageHold. The two share a signature, so only the method name tells
        /// them apart.
        /// </summary>
        [UsedImplicitly] void RefreshDamageContinue(int damageToDefender, int damageToAttacker, int accumulatedDamageDefender,
            int accumulatedDamageAttacker);
        
        void RefreshDamageHold(int damageToDefender, int damageToAttacker, int accumulatedDamageDefender,
            int accumulatedDamageAttacker);
        
        void UpdateThreatKillBonus(int threatKillBonus);
        void AnnounceIndividualCombat(string playerCombatantName);
        /// <summary>
        /// allow defaults to true, so a call with no argument enables continuing.
        /// </summary>
        [UsedImplicitly] void AllowContinue(bool allow = true);
        void SkipCombatActive(bool active);
        /// <summary>
        /// Pairs with RevertFromCombat below. TransitioningToCombat is the matching event on the
        /// view side.
        /// </summary>
        void AdjustForCombat();

        /// <summary>Revert from the combat-resembling state</summary>
        void RevertFromCombat();

        void Close();
    }
}
