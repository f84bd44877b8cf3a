/*
 * Restores live trackers from saved records by assigning every saved value through the tracker's
 * setters. The shared counters and the unspent pool go through LoadTrackerCommon, and player
 * trackers also get their three extra counters. Existing values are overwritten, not added to.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Expertise.Persistence
{
    public static class ExpertiseDataLoader
    {
        public static void LoadTrackerTroop(ExpertiseTrackerTroop tracker, ExpertiseTrackerTroopRecord record)
        {
            LoadTrackerCommon(tracker, record);
        }

        public static void LoadTrackerPlayer(ExpertiseTrackerPlayer tracker, ExpertiseTrackerPlayerRecord record)
        {
            // Shared values first, then the player fields. They are independent, so each value
            // simply replaces what the tracker held.
            LoadTrackerCommon(tracker, record);
            tracker.Charisma = record.Charisma;
            tracker.Awareness = record.Awareness;
            tracker.Intellect = record.Intellect;
        }

        private static void LoadTrackerCommon(ExpertiseTracker tracker, ExpertiseTrackerRecord record)
        {
            tracker.Sword = record.Sword;
            tracker.Shield = record.Shield;
            tracker.Javelin = record.Javelin;
            tracker.Discipline = record.Discipline;
            tracker.Bravery = record.Bravery;
            tracker.Unspent = record.Unspent;
        }
    }
}
