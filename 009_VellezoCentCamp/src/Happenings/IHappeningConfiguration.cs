/*
 * Read-only happening setting that gives one integer BeforeRepeat value.
 */
namespace Vellezo.Cent.Camp.Happenings {
    public interface IHappeningConfiguration {
        int BeforeRepeat { get; }
    }
}
