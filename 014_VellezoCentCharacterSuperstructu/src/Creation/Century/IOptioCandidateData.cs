/*
 * Read-only record of one candidate offered for a staff post. It joins an id, an attribute set,
 * two skill sets of the same type (current and potential) and a read-only collection of
 * PrincipalisRank values the candidate held before.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{

    public interface IOptioCandidateData
    {
        string CandidateId { get; }
        AttributeSetPlainSO Attributes { get; }
        SkillSetLegionaryPlainSO SkillsCurrent { get; }
        SkillSetLegionaryPlainSO SkillsPotential { get; }
        IReadOnlyCollection<PrincipalisRank> PreviousRanks { get; }
    }

}
