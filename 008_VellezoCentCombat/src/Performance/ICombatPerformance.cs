using System;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Performance
{
    /// <summary>
    /// The performance scores of every fighter against each opponent during a combat.
    /// </summary>
    public interface ICombatPerformance
    {
        event EventHandler<PerformanceChangedEventArgs> IndividualScoreChanged;

        IReadOnlyCollection<IndividualPerformance> PerformancePairs { get; }

        void AddFighter(IFighter fighter);
        void PerformanceEvaluationFinished();
    }
}
