/*
 * Builds a LevelableController together with its LevelableValue, starting either from a bare level
 * or from a saved record. In both cases the XP gauge size is looked up in the table for that
 * level.
 */
using Vellezo.Cent.Levelable.Records;

namespace Vellezo.Cent.Levelable
{
    public static class LevelableControllerFactory
    {
        public static LevelableController MakeLevelableController(IProgressionTable progressionTable, int initialValue)
        {
            // A bare level starts with 0 XP.
            LevelableValue levelableValue = new LevelableValue(initialValue, 0, progressionTable.GetXpForLevel(initialValue));
            return new LevelableController(progressionTable, levelableValue);
        }

        public static LevelableController MakeLevelableController(IProgressionTable progressionTable, LevelableStatRecord record)
        {
            LevelableValue levelableValue = new LevelableValue(record.Level, record.Points, progressionTable.GetXpForLevel(record.Level));
            return new LevelableController(progressionTable, levelableValue);
        }
    }
}
