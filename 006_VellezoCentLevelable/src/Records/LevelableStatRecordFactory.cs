/*
 * Captures a wrapper's current level and XP as a save record.
 */
namespace Vellezo.Cent.Levelable.Records
{
    public static class LevelableStatRecordFactory
    {
        public static LevelableStatRecord MakeLevelableStatRecord(ILevelableWrapper levelableWrapper)
        {
            return new LevelableStatRecord(levelableWrapper.GetLevel(), levelableWrapper.GetCurrentXp());
        }
    }
}
