using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.UI;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI.NonAbilities
{
    /// <summary>
    /// Shows current and maximum health, with an optional slider.
    /// </summary>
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
            // The maximum is read only on load; later changes to MaxHealth are not shown until the
            // health is loaded again.
            currentMaxDisplay.SetMaxValue(currentHealth.MaxHealth);
            
            if(sldHealth != null)
            {
                sldHealth.maxValue = currentHealth.MaxHealth;
            }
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

        private void CurrentHealth_HealthChanged(object sender, int variation)
        {
            RefreshHealth();
        }

        private void RefreshHealth()
        {
            currentMaxDisplay.SetCurrentValue(currentHealth.CurrentHealth);
            if(sldHealth != null)
            {
                // The slider's maxValue was set to MaxHealth on load, so the fill is the share of
                // health left.
                sldHealth.value = currentHealth.CurrentHealth;
            }
        }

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
