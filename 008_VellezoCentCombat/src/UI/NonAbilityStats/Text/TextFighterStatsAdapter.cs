/*
 * Binds a fighter's non-ability stats to text displays. LoadNonAbilities writes current and max
 * health and stance, hands fatigue and morale to their own displays, and subscribes to health and
 * stance changes; UnloadNonAbilities reverses all of this. The health and stance displays and
 * their popup producers are optional and skipped when unassigned, while the fatigue and morale
 * displays must be assigned.
 */
using UnityEngine;

using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.Combat.UI.NonAbilities;
using Vellezo.Cent.Common.UI;

namespace Vellezo.Cent.Combat.UI.NonAbilityStats.Text
{
    public class TextFighterStatsAdapter : MonoBehaviour, IFighterStatsAdapter
    {
        [SerializeField] private CurrentMaxDisplay healthDisplay;
        [SerializeField] private CurrentMaxDisplay stanceDisplay;
        [SerializeField] private FatigueDisplay fatigueDisplay;
        [SerializeField] private MoraleDisplay moraleDisplay;

        [Header("Popup producers")]
        [SerializeField] private StatVariationPopupProducer healthPopupProducer;
        [SerializeField] private StatVariationPopupProducer stancePopupProducer;

        [Header("Validation")]
        [SerializeField] private bool isHealthReq;
        [SerializeField] private bool isStanceReq;
        [SerializeField] private bool isPopupsReq;

        private NonAbilitySet currentNonAbilities;

        /// <summary>
        /// Must be paired with UnloadNonAbilities before another set is loaded, or the earlier
        /// set's change events keep calling these handlers.
        /// </summary>
        public void LoadNonAbilities(NonAbilitySet nonAbilities)
        {
            currentNonAbilities = nonAbilities;

            if (healthDisplay != null)
            {
                healthDisplay.SetCurrentValue(currentNonAbilities.Health.CurrentHealth);
                healthDisplay.SetMaxValue(currentNonAbilities.Health.MaxHealth);
            }

            if (stanceDisplay != null)
            {
                stanceDisplay.SetCurrentValue(currentNonAbilities.Stance.CurrentStance);
                stanceDisplay.SetMaxValue(currentNonAbilities.Stance.StanceCap);
            }

            fatigueDisplay.LoadFatigue(currentNonAbilities.Fatigue);
            moraleDisplay.LoadMorale(currentNonAbilities.Morale);

            // The subscriptions happen even without a health or stance display; the handlers then
            // return at once.
            currentNonAbilities.Health.HealthChanged += Health_HealthChanged;
            currentNonAbilities.Stance.StanceChanged += Stance_StanceChanged;
        }

        /// <summary>
        /// Requires a preceding LoadNonAbilities, since it reads the stored set.
        /// </summary>
        public void UnloadNonAbilities()
        {
            currentNonAbilities.Health.HealthChanged -= Health_HealthChanged;
            currentNonAbilities.Stance.StanceChanged -= Stance_StanceChanged;

            fatigueDisplay.UnloadFatigue();
            moraleDisplay.UnloadMorale();

            currentNonAbilities = null;
        }

        private void Health_HealthChanged(object sender, int variation)
        {
            if (healthDisplay == null)
            {
                return;
            }

            // Only the current value is refreshed, and max health stays as written at load. The
            // variation from the event goes to the popup producer.
            healthDisplay.SetCurrentValue(currentNonAbilities.Health.CurrentHealth);

            ProduceVariationPopup(healthPopupProducer, variation);
        }

        private void Stance_StanceChanged(object sender, int variation)
        {
            if (stanceDisplay == null)
            {
                return;
            }

            // As with health, only the current stance is refreshed; the stance cap stays as
            // written at load.
            stanceDisplay.SetCurrentValue(currentNonAbilities.Stance.CurrentStance);

            ProduceVariationPopup(stancePopupProducer, variation);
        }

        private void ProduceVariationPopup(StatVariationPopupProducer producer, int variation)
        {
            if (producer != null)
            {
                producer.ProducePopup(variation);
            }
        }

        private void OnValidate()
        {
        }
    }
}
