/*
 * Displays a BattleGoalStatus and exposes a GoalViewOpened event.
 */
using System;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Goal
{
    public interface IBattleGoalView
    {
        event EventHandler GoalViewOpened;
        [UsedImplicitly] void ShowStatus(BattleGoalStatus status);
    }
}
