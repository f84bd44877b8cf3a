/*
 * Tracker holding only the shared counters, kept as its own type so records and loaders can be
 * typed for troops.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public class ExpertiseTrackerTroop : ExpertiseTracker
    {
        public ExpertiseTrackerTroop() : base()
        {
        }
    }
}
