/*
 * Unity component that shows a wrapper's level in a text field. It refreshes on load and again
 * after each level increase or decrease.
 */
using Vellezo.Cent.Common.Utils;
using System;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Levelable.UI
{
    public class LevelableWrapperDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtLevel;

        private ILevelableWrapper currentLevelable;

        public void LoadLevelableWrapper(ILevelableWrapper levelableWrapper)
        {
            currentLevelable = levelableWrapper;

            // Shows the current level at once, since the events only report later changes.
            RefreshLevel();

            currentLevelable.LevelIncreased += CurrentLevelable_LevelChanged;
            currentLevelable.LevelDecreased += CurrentLevelable_LevelChanged;
        }

        private void CurrentLevelable_LevelChanged(object sender, EventArgs e)
        {
            RefreshLevel();
        }

        /// <summary>
        /// LoadLevelableWrapper does not detach an earlier wrapper; this method does, and it is
        /// safe to call when nothing is loaded.
        /// </summary>
        public void UnloadLevelableWrapper()
        {
            if (currentLevelable == null) return;

            currentLevelable.LevelIncreased -= CurrentLevelable_LevelChanged;
            currentLevelable.LevelDecreased -= CurrentLevelable_LevelChanged;
            currentLevelable = null;
        }

        private void RefreshLevel()
        {
            txtLevel.SetText(ReadableValue.NumberToString(currentLevelable.GetLevel(), false), true);
        }
    }
}
