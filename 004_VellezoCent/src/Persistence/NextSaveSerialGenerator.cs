/*
 * Picks the serial after the current highest and wraps it back into the unrestricted range.
 */
namespace Vellezo.Cent.Persistence
{
    /// <summary>
    /// Calculates the next serial to a save file
    /// </summary>
    public class NextSaveSerialGenerator
    {
        private ISaveSerialConfiguration saveSerialSettings;
        public NextSaveSerialGenerator(ISaveSerialConfiguration saveIdSettings)
        {
            this.saveSerialSettings = saveIdSettings;
        }

        public int GetNextSerial(int currentHighest)
        {
            int nextSerial = currentHighest + 1;
            // An out-of-range result falls back to the lowest unrestricted serial. With
            // LowestNonRestricted 10 and MaxSerial 99, highest 5 gives 10, 42 gives 43 and 99
            // gives 10.
            if (nextSerial < saveSerialSettings.RestrictedSerials.LowestNonRestricted || nextSerial > saveSerialSettings.MaxSerial)
            {
                return saveSerialSettings.RestrictedSerials.LowestNonRestricted;
            }
            else
            {
                return nextSerial;
            }
        }
    }
}
