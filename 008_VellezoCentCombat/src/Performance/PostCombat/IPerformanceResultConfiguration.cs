using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    /// <summary>
    /// How performance scores turn into consequences and Valor after a combat.
    /// </summary>
    public interface IPerformanceResultConfiguration
    {
        IReadOnlyCollection<PerformanceResultConsequence> PositiveConsequences { get; }
        IReadOnlyCollection<PerformanceResultConsequence> NegativeConsequences { get; }
        PerformanceResultConsequence NeutralConsequence { get; }
        IValorCombatConfiguration ValorSettings { get; }
        int FormationDamagePerKill { get; }
        int FormationBasicValorReduction { get; }
        int FormationBenefitValorReduction { get; }
    }
}
