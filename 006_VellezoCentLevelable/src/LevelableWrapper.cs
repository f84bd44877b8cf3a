/*
 * Base class that delegates every ILevelableWrapper member to a single LevelableController. It
 * re-raises that controller's level events with the wrapper as sender. Subclasses choose the
 * controller by assigning PrimaryLevelableController, which they must do before any member is
 * used. The setter moves the event subscriptions over, so listeners attached to the wrapper keep
 * working when the controller is replaced. DecreaseLevelDirectly is not exposed here, since the
 * interface does not declare it.
 */
using System;

namespace Vellezo.Cent.Levelable
{
    public abstract class LevelableWrapper : ILevelableWrapper
    {
        private LevelableController primaryLevelableController;

        public event EventHandler LevelIncreased;
        public event EventHandler LevelDecreased;

        protected LevelableController PrimaryLevelableController
        {
            get
            {
                return primaryLevelableController;
            }
            // Detaching from the old controller first means that replaced controllers no longer
            // reach this wrapper's listeners.
            set
            {
                if (primaryLevelableController != null)
                {
                    primaryLevelableController.LevelIncreased -= PrimaryLevelableController_LevelIncreased;
                    primaryLevelableController.LevelDecreased -= PrimaryLevelableController_LevelDecreased;
                }
                primaryLevelableController = value;
                primaryLevelableController.LevelIncreased += PrimaryLevelableController_LevelIncreased;
                primaryLevelableController.LevelDecreased += PrimaryLevelableController_LevelDecreased;
            }
        }

        public bool IsMaxLevel()
        {
            return PrimaryLevelableController.IsMaxLevel();
        }

        public bool IsMinLevel()
        {
            return PrimaryLevelableController.IsMinLevel();
        }

        public int GetXpToNextLevel()
        {
            return PrimaryLevelableController.GetXpToNextLevel();
        }

        public int GetCurrentXp()
        {
            return PrimaryLevelableController.GetCurrentXp();
        }

        public int GetLevel()
        {
            return PrimaryLevelableController.GetLevel();
        }

        public void IncreaseLevelDirectly()
        {
            PrimaryLevelableController.IncreaseLevelDirectly();
        }

        public void ModifyXp(int xp)
        {
            PrimaryLevelableController.ModifyXp(xp);
        }

        public void ForceCheckXpForLevel()
        {
            PrimaryLevelableController.ForceCheckXpForLevel();
        }

        /// <summary>
        /// Sender is the wrapper rather than the controller, so listeners see the object they
        /// subscribed to.
        /// </summary>
        private void PrimaryLevelableController_LevelIncreased(object sender, EventArgs e)
        {
            LevelIncreased?.Invoke(this, null);
        }

        private void PrimaryLevelableController_LevelDecreased(object sender, EventArgs e)
        {
            LevelDecreased?.Invoke(this, null);
        }
    }
}
