using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Difficulties and formation damage for threats and kills.
    /// </summary>
    public interface IFormationKillConfiguration
    {
        int BaseThreatDifficulty { get; } //How difficult it is to make a threat
        int BaseKillDifficulty { get; } //How difficult it is to kill someone who is faced with a threat and has retaliated
        int AttributesDivisor { get; } //Applied to Awareness for threats and Discipline for kills (it partially counteracts the huge influence both attributes have individually)
        int FormationDamagePerThreat { get; } //How much damage a threat causes to the whole formation
        int FormationDamagePerKill { get; } //How much damage a kill causes to the whole formation
        
        [UsedImplicitly] int DeterminationDamageOfficerKo { get; } //How much Determination the formation loses when an Officer gets KO'ed, modified by the officer's role
    }
}
