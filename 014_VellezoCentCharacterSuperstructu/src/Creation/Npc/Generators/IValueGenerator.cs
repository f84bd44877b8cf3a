/*
 * Expands one average value into a sequence of integer values.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public interface IValueGenerator
    {
        IEnumerable<int> GenerateValues(int averageValue);
    }
}
