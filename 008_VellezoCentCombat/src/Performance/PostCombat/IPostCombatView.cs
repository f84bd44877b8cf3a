using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    /// <summary>
    /// The screen showing the performance results after a combat.
    /// </summary>
    public interface IPostCombatView
    {
        event EventHandler Closed;

        void Display(IReadOnlyCollection<PerformanceResult> results, bool isFromFormation);
    }
}
