/*
 * Skill counterpart of IAttributeDistributor: it turns one SkillValuesContainer into a list of
 * skill sets.
 */
using Vellezo.Cent.Characters.Skills;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public interface ISkillDistributor
    {
        List<ISkillSet> DistributeValues(SkillValuesContainer valuesToDistribute);
    }
}
