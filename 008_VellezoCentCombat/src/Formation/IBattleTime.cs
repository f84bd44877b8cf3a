/*
 * Counts a battle's engagements and lulls and signals its end through BattleFinished.
 */
using System;

namespace Vellezo.Cent.Combat.Formation
{
    public interface IBattleTime
    {
        event EventHandler<BattleFinishedEventArgs> BattleFinished;
        int EngagementCount { get; }
        int LullCount { get; }
    }
}
