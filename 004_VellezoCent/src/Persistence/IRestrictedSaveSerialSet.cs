/*
 * Serial numbers reserved for the quicksave, battle autosave and autosave slots, plus the lowest
 * serial open to other saves.
 */
namespace Vellezo.Cent.Persistence
{
    public interface IRestrictedSaveSerialSet
    {
        int Quicksave { get; }
        int BattleAutoSave { get; }
        int AutoSaveSlots { get; }
        int LowestNonRestricted { get; }

        int AutoSaveByIndex(int index);
    }
}
