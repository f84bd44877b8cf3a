/*
 * Takes one container of attribute values and returns them spread across a list of attribute sets.
 */
using Vellezo.Cent.Characters.Attributes;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public interface IAttributeDistributor
    {
        List<IAttributeSet> DistributeValues(AttributeValuesContainer valuesToDistribute);
    }

}
