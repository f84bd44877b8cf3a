/*
 * A levelable value that can also report its trait's name.
 */
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Characters.Traits
{
    public interface ILevelableTrait : ILevelableWrapper
    {
        string GetTraitName();
    }
}
