/*
 * Declares the operations for reading and changing a level and XP value, plus events raised
 * whenever the level goes up or down.
 */
using System;

namespace Vellezo.Cent.Levelable
{
    public interface ILevelableWrapper
    {
        event EventHandler LevelDecreased;
        event EventHandler LevelIncreased;

        bool IsMaxLevel();

        bool IsMinLevel();

        int GetCurrentXp();

        int GetLevel();

        int GetXpToNextLevel();

        void ModifyXp(int xp);

        void IncreaseLevelDirectly();

        void ForceCheckXpForLevel();
    }
}
