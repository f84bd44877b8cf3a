/*
 * Reports whether a standard bearer is present and gives an integer Charisma value.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation
{
    public interface IStandardBearer
    {
        [PublicAPI] bool IsPresent { get; }
        int Charisma { get; }
    }
}
