/*
 * Shows the current fatigue level as an icon and a text description. LoadFatigue stores the
 * Fatigue, draws with a forced refresh and subscribes to FatigueChanged. Each change recomputes
 * the level and redraws only when it differs from the level last read. The icon comes from the
 * first matching FatigueIconSet entry and the text from FatigueDecipherer; either part is skipped
 * when its UI reference is not assigned.
 */
using Vellezo.Cent.Characters.NonAbilities;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Common.Extensions;
using System.Linq;

namespace Vellezo.Cent.Characters.UI.NonAbilities
{
    public class FatigueLevelDisplay : MonoBehaviour
    {
        [SerializeField] 
        [Tooltip("Contains the icon that will show the current level of fatigue")]
        private Image imgLevel;
        
        [SerializeField]
        [Tooltip ("Contains the text with the current level of fatigue")]
        private TMP_Text txtLevel;
        
        [SerializeField]
        private FatigueIconSet fatigueIcons;

        [SerializeField]
        private FatigueDecipherer fatigueDecipherer;

        /// <summary>
        /// Level last drawn; each change is compared against it, so an unchanged level causes no
        /// redraw.
        /// </summary>
        private int lastReadLevel;

        [Header("Validation")]
        [SerializeField] private bool isIconReq;

        [SerializeField] 
        [Tooltip ("Whether the text displaying the current level of Fatigue is required")]
        private bool isTextReq;
        
        public int CurrentLevel => lastReadLevel;

        private Fatigue currentFatigue;

        public void LoadFatigue(Fatigue fatigue)
        {
            currentFatigue = fatigue;
            // Forcing is needed because lastReadLevel keeps its old value, 0 at first: without it,
            // a new Fatigue already at that level would never be drawn.
            RefreshDisplay(true);

            currentFatigue.FatigueChanged += CurrentFighterFatigue_FatigueChanged;
        }

        /// <summary>
        /// Expects a loaded Fatigue, since currentFatigue is used here without a null check.
        /// </summary>
        public void UnloadFatigue()
        {
            currentFatigue.FatigueChanged -= CurrentFighterFatigue_FatigueChanged;
            currentFatigue = null;
        }

        private void CurrentFighterFatigue_FatigueChanged(object sender, int e)
        {
            RefreshDisplay();
        }

        private void RefreshDisplay(bool forceRefresh = false)
        {
            // Example: the last level is 2 and a change leaves the level at 2, so nothing is
            // redrawn; a change that reaches level 3 stores 3 and reapplies the icon and text.
            if(forceRefresh || currentFatigue.FatigueLevel() != lastReadLevel)
            {
                lastReadLevel = currentFatigue.FatigueLevel();
                
                ApplyIconLevel();
                ApplyDescriptionLevel();
            }
        }

        private void ApplyIconLevel()
        {
            if(imgLevel == null)
            {
                return;
            }

            // The image is hidden first and shown only when an icon for the level exists, so a
            // level with no entry leaves no old icon visible.
            imgLevel.gameObject.SetActive(false);
            var icon = fatigueIcons.Icons.FirstOrDefault(i => i.Level == lastReadLevel);
            if(icon != null)
            {
                imgLevel.sprite = icon.Icon;
                imgLevel.gameObject.SetActive(true);
            }
        }

        private void ApplyDescriptionLevel()
        {
            if(txtLevel == null)
            {
                return;
            }

            var description = fatigueDecipherer.GetFatigueDescription(lastReadLevel);
            txtLevel.SetText(description);
        }

        private void OnValidate()
        {
            if(isIconReq)
            {
                imgLevel.ThrowExceptionIfNull();
                fatigueIcons.ThrowExceptionIfNull();
            }

            if(isTextReq)
            {            
                txtLevel.ThrowExceptionIfNull();
                fatigueDecipherer.ThrowExceptionIfNull();
            }
        }
    }
}
