/*
 * Supplies a sequence of modifier sets gathered from backstory sources.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IBackstoryModifiersRetriever
    {
        IEnumerable<ModifierSet> GetModifiers();
    }
}
