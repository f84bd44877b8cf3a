/*
 * Applies the combat speed from the options wrapper to every ISpeedConfigurable on the same
 * GameObject, first in Awake with the current speed and then on each CombatSpeedChanged event,
 * until OnDestroy unsubscribes.
 */
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Animation
{
    /// <summary>
    /// Informs all ISpeedConfigurable components in this gameobject of the current combat speed. See @ISpeedConfigurable
    /// </summary>
    [RequireComponent(typeof(ISpeedConfigurable))]
    public class CombatSpeedConfigurer : MonoBehaviour
    {
        [SerializeField]
        private PrefCombatOptionsWrapper combatOptionsWrapper = null;

        private ISpeedConfigurable[] speedConfigurables;

        private void Awake()
        {
            // Gathered only once, so speed-configurable components added to the object after Awake
            // are not updated.
            speedConfigurables = GetComponents<ISpeedConfigurable>();
            // The current speed is applied before subscribing so components start at the right
            // speed even if no change event ever fires.
            UpdateSpeedConfigurables(combatOptionsWrapper.CurrentCombatSpeed);

            combatOptionsWrapper.CombatSpeedChanged += CombatOptionsWrapper_CombatSpeedChanged;
        }

        private void CombatOptionsWrapper_CombatSpeedChanged(object sender, float newSpeed)
        {
            UpdateSpeedConfigurables(newSpeed);
        }

        private void UpdateSpeedConfigurables(float newSpeed)
        {
            foreach (var configurable in speedConfigurables)
            {
                configurable.SetSpeed(newSpeed);
            }
        }

        private void OnDestroy()
        {
            // Unsubscribing stops the wrapper from calling into this destroyed component.
            combatOptionsWrapper.CombatSpeedChanged -= CombatOptionsWrapper_CombatSpeedChanged;
        }

        private void OnValidate()
        {
	}
    }
}
