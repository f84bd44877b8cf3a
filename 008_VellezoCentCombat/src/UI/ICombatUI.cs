/*
 * The combat screen as the combat drives it. It is started with both sides and a round limit, then
 * fed late fighters, performance tracking, environment conditions and expectations. Each turn it
 * is readied for the acting fighter with that fighter's accessible actions and runner, and it
 * exposes a Closed event.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Combat.Performance;

namespace Vellezo.Cent.Combat.UI
{
    /// <summary>
    /// The combat screen as the combat and the player's action selectors see it.
    /// </summary>
    public interface ICombatUI
    {
        event EventHandler Closed;

        /// <summary>
        /// Player and allies come in one collection and enemies in another, and maxRounds is given
        /// once, at the start.
        /// </summary>
        void StartCombat(IEnumerable<IFighter> playerAndAllies, IEnumerable<IFighter> enemies, int maxRounds);
        void AddFighter(IFighter fighter);
        void RegisterPerformanceTracker(CombatPerformance performance);
        void DisplayEnvironmentConditions(Side player, Side enemy);
        void Ready(IFighter actingFighter, IEnumerable<ActionType> accessibleActions, IActionRunner actionRunner);
        /// <summary>
        /// Differs from Ready only by also being told whether the acting fighter is the first to
        /// act.
        /// </summary>
        void ReadyPreliminary(IFighter actingFighter, IEnumerable<ActionType> accessibleActions,
            IActionRunner actionRunner, bool isFirstToAct);
        /// <summary>
        /// Changing round does not return control directly; the caller's next step goes in
        /// roundChangedCallback.
        /// </summary>
        void ChangeRound(int round, Action roundChangedCallback);
        void ShowMessage(string message);
        void SetExpectations(CommitmentExpectations expectations);
        void ShowExpectationsFailure(int valorLoss);
        void Close();
    }
}
