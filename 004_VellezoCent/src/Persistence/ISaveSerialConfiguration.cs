/*
 * Save serial settings: the highest allowed serial and the set of reserved serials.
 */
namespace Vellezo.Cent.Persistence
{
    public interface ISaveSerialConfiguration
    {
        int MaxSerial { get; }
        IRestrictedSaveSerialSet RestrictedSerials { get; }
    }
}
