/*
 * Holds the base integrity penalty applied for a stain.
 */
namespace Vellezo.Cent.Characters.Traits
{
    public interface ITraitConfiguration
    {
        int StainIntegrityBasePenalty { get; }
    }
}
