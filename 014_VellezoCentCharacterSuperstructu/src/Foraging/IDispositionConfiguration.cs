/*
 * A selectable foraging disposition, since it extends IForagingSelectionElem, that carries supply,
 * collective-difficulty, humanitas and individual-check activation modifiers.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public interface IDispositionConfiguration : IForagingSelectionElem
    {
        float SuppliesMultiplier { get; }
        int CollectiveDifficultyChange { get; }
        int HumanitasChange { get; }
        float IndividualCheckActivationMultiplier { get; }
    }
}
