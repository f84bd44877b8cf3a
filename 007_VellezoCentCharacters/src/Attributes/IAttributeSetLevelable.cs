/*
 * Adds a levelable handle for each of the nine attributes on top of the plain values, so a caller
 * can read a number through IAttributeSet or adjust its base through the handle.
 */
namespace Vellezo.Cent.Characters.Attributes
{
    public interface IAttributeSetLevelable : IAttributeSet
    {
        ILevelableAttribute LevelableAwareness { get; }
        ILevelableAttribute LevelableBravery { get; }
        ILevelableAttribute LevelableCharisma { get; }
        ILevelableAttribute LevelableConstitution { get; }
        ILevelableAttribute LevelableCoordination { get; }
        ILevelableAttribute LevelableEndurance { get; }
        ILevelableAttribute LevelableIntellect { get; }
        ILevelableAttribute LevelableQuickness { get; }
        ILevelableAttribute LevelableStrength { get; }
    }
}
