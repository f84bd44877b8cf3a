/*
 * Shows a character's health through a current/max display and an optional slider. LoadHealth
 * stores the IHealth, draws once and subscribes to HealthChanged. UnloadHealth unsubscribes and
 * forgets it, and does nothing when nothing is loaded. Each change redraws from the stored
 * IHealth.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.UI;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI.NonAbilities
{
    public class HealthDisplay : MonoBehaviour
    {
        [SerializeField] CurrentMaxDisplay currentMaxDisplay;

        [SerializeField] Slider sldHealth;

        [Space] 
        [SerializeField] bool showSlider;

        private IHealth currentHealth;

        public void LoadHealth(IHealth health)
        {
            currentHealth = health;
            RefreshHealth();            

            currentHealth.HealthChanged += CurrentHealth_HealthChanged;
        }

        public void UnloadHealth()
        {
            if(currentHealth == null)
            {
                return;
            }

            currentHealth.HealthChanged -= CurrentHealth_HealthChanged;
            currentHealth = null;
        }

        /// <summary>
        /// The variation is ignored; the values are read again from the health object.
        /// </summary>
        private void CurrentHealth_HealthChanged(object sender, int variation)
        {
            RefreshHealth();
        }

        private void RefreshHealth()
        {
            // The maximum is read again on each refresh, so a change of MaxHealth is shown.
            currentMaxDisplay.SetMaxValue(currentHealth.MaxHealth);
            currentMaxDisplay.SetCurrentValue(currentHealth.CurrentHealth);
            if(sldHealth != null)
            {
                // The slider's maxValue is MaxHealth, so the fill is the share of health left.
                sldHealth.maxValue = currentHealth.MaxHealth;
                sldHealth.value = currentHealth.CurrentHealth;
            }
        }

        /// <summary>
        /// currentMaxDisplay is always required. showSlider only decides whether validation demands
        /// the slider; RefreshHealth updates the slider whenever it is assigned.
        /// </summary>
        private void OnValidate()
        {
            currentMaxDisplay.ThrowExceptionIfNull();

            if(showSlider)
            {
                sldHealth.ThrowExceptionIfNull();
            }
        }
    }
}
