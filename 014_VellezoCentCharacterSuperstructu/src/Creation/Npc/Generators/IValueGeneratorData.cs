/*
 * Description of one generator: an integer Id and its sequence of interval generator entries.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public interface IValueGeneratorData
    {
        int Id { get; }
        IEnumerable<ValueIntervalGeneratorData> ValueIntervalGenerators { get; }
    }
}
