/*
 * A do-nothing retriever: GetModifiers returns an empty sequence, so callers iterate zero modifier
 * sets.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class BackstoryModifiersRetrieverNull : IBackstoryModifiersRetriever
    {
        public IEnumerable<ModifierSet> GetModifiers()
        {
            return Enumerable.Empty<ModifierSet>();
        }
    }
}
