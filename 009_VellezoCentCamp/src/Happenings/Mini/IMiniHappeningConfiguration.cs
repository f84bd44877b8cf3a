/*
 * Read-only tuning for mini happenings: a float NothingChance plus five integer settings.
 */
namespace Vellezo.Cent.Camp.Happenings.Mini {
    public interface IMiniHappeningConfiguration {
        float NothingChance { get; }
        int NothingMaxTurns { get; }
        int PauseAfterEvent { get; }
        int BeforeRepeat { get; }
        int BreakInitial { get; }
        int BreakBeforeEnd { get; }
    }
}
