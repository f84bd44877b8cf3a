/*
 * Holds a level, its current XP and the XP needed to level up. Whenever XP is set, it signals once
 * if the XP is below 0 or has reached the gauge. It never changes the level itself; whoever
 * handles the events calls SetNewLevel.
 */
using System;

namespace Vellezo.Cent.Levelable
{
    public class LevelableValue
    {
        private int level;
        private int currentXp;
        private int xpToNextLevel;

        public event EventHandler BelowThreshold;
        public event EventHandler AboveThreshold;

        public LevelableValue(int level, int currentXp, int xpToNextLevel)
        {
            SetNewLevel(level, currentXp, xpToNextLevel);
        }

        public int Level
        {
            get
            {
                return level;
            }
            private set
            {
                level = value;
            }
        }

        public int CurrentXp
        {
            get
            {
                return currentXp;
            }
            set
            {
                currentXp = value;
                CheckXpForLevel();
            }
        }

        public int XpToNextLevel
        {
            get
            {
                return xpToNextLevel;
            }
            private set
            {
                xpToNextLevel = value;
            }
        }

        /// <summary>
        /// XpToNextLevel must be stored before CurrentXp, because the setter's check compares
        /// against it.
        /// </summary>
        public void SetNewLevel(int level, int currentXp, int xpToNextLevel)
        {
            Level = level;
            XpToNextLevel = xpToNextLevel;
            CurrentXp = currentXp;  // Setter called to check the xp for the new level
        }

        /// <summary>
        /// Raises at most one event per call. Any further levels are reached by the handler calling
        /// SetNewLevel, which checks again.
        /// </summary>
        public void CheckXpForLevel()
        {
            if (currentXp < 0)
            {
                BelowThreshold?.Invoke(this, null);
            }
            else if (currentXp >= xpToNextLevel)
            {
                AboveThreshold?.Invoke(this, null);
            }
        }
    }
}
