/*
 * Bundle of data needed to initialize a century: its name, morale stability settings, NPC
 * production data, people generation tuning including the tier settings, the principales rank
 * table, unit init data and critical size settings.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    public interface ICenturyInitData
    {
        CenturyName CenturyName { get; }
        IStabilityConfiguration MoraleStabilitySettings { get; }
        INpcProductionInFormationData NpcProductionData { get; }
        IPeopleGenerationConfiguration PeopleGenerationSettings { get; }
        PrincipalesRankTable PrincipalesRanks { get; }
        IMilitaryUnitInitData UnitInitData { get; }

        ICenturySizeCriticalConfiguration SizeCriticalSettings { get; }
    }
}
