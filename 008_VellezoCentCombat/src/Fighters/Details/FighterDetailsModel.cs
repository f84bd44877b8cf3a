/*
 * Holds the fighter and the combat performance shown by the details window, plus a settable
 * HasFurtherDetails flag that starts false.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Performance;

namespace Vellezo.Cent.Combat.Fighters.Details
{

public class FighterDetailsModel
{
    private readonly IFighter fighter;
    private readonly CombatPerformance performance;
    
    public FighterDetailsModel(IFighter fighter, CombatPerformance performance)
    {
        this.fighter = fighter;
        this.performance = performance;
        HasFurtherDetails = false;
    }

    public bool HasFurtherDetails { get; set; }

    public IFighter Fighter => this.fighter;
    
    public CombatPerformance Performance => this.performance;

    /// <summary>
    /// Recomputed into a new list on every read. It keeps only pairs whose FighterId equals this
    /// fighter's Id and whose opponent is still alive, so entries against dead opponents drop out.
    /// </summary>
    public IReadOnlyCollection<IndividualPerformance> PerformanceForFighter 
        => this.performance.PerformancePairs.Where(pp => pp.FighterId == this.fighter.Id && pp.Opponent.Character.NonAbilityStats.Health.IsAlive).ToList();
}
}
