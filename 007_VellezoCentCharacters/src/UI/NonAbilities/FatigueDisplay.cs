/*
 * Shows a fatigue value, its next-level threshold, the long-term figure and change popups.
 * LoadFatigue stores the Fatigue, passes it to the optional level display, draws once and
 * subscribes to FatigueChanged and LongTermChanged. UnloadFatigue removes those handlers and
 * releases both. Every draw checks each UI reference for null, so each part is optional; the
 * Validation flags only decide which references OnValidate demands.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.NonAbilities
{
    public class FatigueDisplay : MonoBehaviour
    {
        [SerializeField] private CurrentMaxDisplay fatigueValueDisplay;
        
        [SerializeField] private FatigueLevelDisplay fatigueLevelDisplay;
        
        [SerializeField] private TMP_Text txtFatigueLongTermDisplay;
        
        [SerializeField] private StatVariationPopupProducer fatiguePopupProducer;
        
        [Header("Validation")]
        [SerializeField] private bool isCurrentReq;
        
        [SerializeField] private bool isLongTermReq;
        
        [SerializeField] private bool isPopupReq;
        
        /// <summary>
        /// Set by LoadFatigue and cleared by UnloadFatigue; the event handlers and RefreshFatigue
        /// read it without a check, so they need a loaded Fatigue.
        /// </summary>
        private Fatigue currentFatigue;

        public void LoadFatigue(Fatigue fatigue)
        {
            currentFatigue = fatigue;
            
            if(fatigueLevelDisplay != null)
            {
                fatigueLevelDisplay.LoadFatigue(currentFatigue);
            }
            // Drawing before subscribing shows the current values at once instead of waiting for
            // the first change event.
            RefreshFatigue();         

            currentFatigue.FatigueChanged += Fatigue_FatigueChanged;
            currentFatigue.LongTermChanged += Fatigue_LongTermChanged;
        }

        public void UnloadFatigue()
        {
            // Returns at once when nothing is loaded, so a second UnloadFatigue in a row does
            // nothing.
            if(currentFatigue == null)
            {
                return;
            }

            currentFatigue.FatigueChanged -= Fatigue_FatigueChanged;
            currentFatigue.LongTermChanged -= Fatigue_LongTermChanged;

            if(fatigueLevelDisplay != null)
            {
                fatigueLevelDisplay.UnloadFatigue();
            }
            currentFatigue = null;
        }

        private void Fatigue_FatigueChanged(object sender, int variation)
        {
            RefreshFatigue();
            if(fatiguePopupProducer != null)
            {
                // Only FatigueChanged carries a variation, so long-term changes redraw without a
                // popup.
                fatiguePopupProducer.ProducePopup(variation);
            }
        }

        private void Fatigue_LongTermChanged(object sender, System.EventArgs e)
        {
            RefreshFatigue();
        }

        private void RefreshFatigue()
        {
            if(fatigueValueDisplay != null)
            {
                fatigueValueDisplay.SetCurrentValue(currentFatigue.CurrentFatigue);
                // Once the top fatigue level is reached there is no next threshold, so the maximum
                // shows "-". Otherwise it shows the formatted total needed for the next level.
                var maxValue = currentFatigue.IsFatigueLevelMaxed ? "-" : ReadableValue.NumberToString(currentFatigue.TotalFatigueForNextLevel());
                fatigueValueDisplay.SetMaxValue(maxValue);
            }

            if(txtFatigueLongTermDisplay != null)
            {
                txtFatigueLongTermDisplay.SetText(ReadableValue.NumberToString(currentFatigue.LongTerm));
            }
        }

        private void OnValidate()
        {
            if(isCurrentReq)
            {
                fatigueValueDisplay.ThrowExceptionIfNull();
            }

            if(isLongTermReq)
            {
                txtFatigueLongTermDisplay.ThrowExceptionIfNull();
            }

            if(isPopupReq)
            {
                fatiguePopupProducer.ThrowExceptionIfNull();
            }
        }
    }
}
