/*
 * Supplies a sequence of name keys.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Localization.Names
{
    public interface INameContainer
    {
        IEnumerable<string> GetNameKeys();
    }
}
