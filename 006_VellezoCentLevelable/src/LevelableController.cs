/*
 * Turns XP changes on a LevelableValue into level changes, following an IProgressionTable.
 * LevelableValue raises AboveThreshold or BelowThreshold whenever its XP leaves the range 0 to
 * XpToNextLevel - 1. The handlers here then set a new level and carry the excess XP over. Each new
 * level is written through SetNewLevel, which checks again, so one large change can step through
 * several levels in nested calls. Each step fires its own LevelIncreased or LevelDecreased event.
 * The direct increase and decrease methods skip the XP rules and clamp the XP so the new level is
 * stable.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Levelable
{
    public class LevelableController : ILevelableWrapper
    {
        private IProgressionTable progressionTable;
        private LevelableValue levelableValue;
        public event EventHandler LevelIncreased;
        public event EventHandler LevelDecreased;

        /// <summary>
        /// LevelableValue's own constructor ran its XP check before these handlers were attached. A
        /// starting XP out of range therefore stays until ForceCheckXpForLevel or the next XP
        /// change.
        /// </summary>
        public LevelableController(IProgressionTable progressionTable, LevelableValue levelableValue)
        {
            this.progressionTable = progressionTable;
            this.levelableValue = levelableValue;

            levelableValue.AboveThreshold += LevelableValue_AboveThreshold;
            levelableValue.BelowThreshold += LevelableValue_BelowThreshold;
        }

        public bool IsMaxLevel()
        {
            return GetLevel() >= progressionTable.MaxLevel;
        }

        public bool IsMinLevel()
        {
            return GetLevel() <= progressionTable.MinLevel;
        }

        public int GetLevel()
        {
            return levelableValue.Level;
        }

        public int GetCurrentXp()
        {
            return levelableValue.CurrentXp;
        }

        public int GetXpToNextLevel()
        {
            return levelableValue.XpToNextLevel;
        }

        /// <summary>
        /// A negative variation lowers XP. The CurrentXp setter then fires the threshold handlers
        /// below, which may change the level at once.
        /// </summary>
        public void ModifyXp(int variation)
        {
            levelableValue.CurrentXp += variation;
        }

        public void ForceCheckXpForLevel()
        {
            levelableValue.CheckXpForLevel();
        }

        public void IncreaseLevelDirectly()
        {
            if (IsMaxLevel()) return;

            int newLevel = GetLevel() + 1;
            int newXpToNextLevel = progressionTable.GetXpForLevel(newLevel);
            // Keeps current XP but caps it one below the new requirement, so the setter does not
            // raise the level again. For example, 80 XP with a new requirement of 50 becomes 49.
            int xpNeededToFillGauge = newXpToNextLevel - 1;
            int newCurrentXp = Mathf.Min(levelableValue.CurrentXp, xpNeededToFillGauge);

            levelableValue.SetNewLevel(newLevel, newCurrentXp, newXpToNextLevel);
            LevelIncreased?.Invoke(this, null);
        }

        public void DecreaseLevelDirectly()
        {
            if (IsMinLevel()) return;

            int newLevel = GetLevel() - 1;
            int newXpToNextLevel = progressionTable.GetXpForLevel(newLevel);
            int xpNeededToFillGauge = newXpToNextLevel - 1;
            // One point short of full whatever was held, so the lowered level never rises at once.
            int newCurrentXp = xpNeededToFillGauge;

            levelableValue.SetNewLevel(newLevel, newCurrentXp, newXpToNextLevel);
            LevelDecreased?.Invoke(this, null);
        }

        private void LevelableValue_BelowThreshold(object sender, EventArgs e)
        {
            int newLevel = levelableValue.Level - 1;

            // At the minimum level XP is floored at 0 instead of going negative.
            if (IsMinLevel())
            {
                levelableValue.CurrentXp = 0;
                return;
            }

            int newXpToNextLevel = progressionTable.GetXpForLevel(newLevel);
            int newCurrentXp = levelableValue.CurrentXp;
            // CurrentXp is negative here and is taken from the lower level's requirement. For
            // example, -30 XP at level 3, where level 2 needs 100, gives level 2 with 70. If the
            // result is still negative, SetNewLevel fires BelowThreshold again and drops another
            // level.
            levelableValue.SetNewLevel(newLevel, newXpToNextLevel + newCurrentXp, newXpToNextLevel);
            LevelDecreased?.Invoke(this, null);
        }

        private void LevelableValue_AboveThreshold(object sender, EventArgs e)
        {
            int newLevel = levelableValue.Level + 1;

            // At the maximum level XP is held one point below the gauge, so AboveThreshold stops
            // firing.
            if (IsMaxLevel())
            {
                levelableValue.CurrentXp = levelableValue.XpToNextLevel - 1;
                return; 
            }

            int newXpToNextLevel = progressionTable.GetXpForLevel(newLevel);
            // Carries the excess over. For example, 250 XP against 100 gives 150 at the next
            // level; if that level needs 120, the nested check raises it once more to 30.
            int newCurrentXp = levelableValue.CurrentXp - levelableValue.XpToNextLevel;
            levelableValue.SetNewLevel(newLevel, newCurrentXp, newXpToNextLevel);
            LevelIncreased?.Invoke(this, null);
        }
    }
}
