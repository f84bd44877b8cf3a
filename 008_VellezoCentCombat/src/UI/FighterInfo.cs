/*
 * Fills the info panel for one fighter. LoadFighter writes the name and avatar, then hands the
 * speed factor, non-ability stats, effects, id and inventory to the child displays. It also keeps
 * the attitude icon in step through the AttitudeChanged event. UnloadFighter detaches that event
 * and the child displays, but the name, avatar, attitude icon and equipment keep showing the last
 * fighter.
 */
using Vellezo.Cent.Combat.UI.Attitudes;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.Combat.UI.ExtraModifiers;
using Vellezo.Cent.Combat.UI.Effects;
using TMPro;
using UnityEngine.UI;
using Vellezo.Cent.Combat.UI.Performance;
using Vellezo.Cent.Combat.UI.Speed;
using Vellezo.Cent.Combat.UI.NonAbilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Performance;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
    [RequireComponent(typeof(IFighterStatsAdapter))]
    public class FighterInfo : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtFighterName;
        [SerializeField] private Image imgAvatar;
        [SerializeField] private AttitudeDisplay attitudeDisplay;
        [SerializeField] private RoundSpeedDisplay speedActionsDisplay;
        [SerializeField] private ExtraModifiersContainer extraModifiersDisplay;
        [SerializeField] private EffectsDisplay effectsDisplay;
        [SerializeField] private IndividualPerformancePopupLauncher performancePopupLauncher;
        [SerializeField] private EquipmentPicture equipmentDisplay;

        /// <summary>
        /// Found on this GameObject in Awake. Non-ability stats go through this adapter instead of
        /// a serialized display field.
        /// </summary>
        private IFighterStatsAdapter statsAdapter = null;

        private IFighter currentFighter = null;

        public void RegisterPerformanceTracker(CombatPerformance performance)
        {
            performancePopupLauncher.RegisterPerformanceTracker(performance);
        }

        /// <summary>
        /// The attitude icon is refreshed once during the load, because the event subscribed at the
        /// end only reports later changes.
        /// </summary>
        public void LoadFighter(IFighter fighter)
        {
            currentFighter = fighter;

            txtFighterName.text = currentFighter.Character.Name;
            imgAvatar.sprite = currentFighter.Character.Avatar;
            RefreshAttitude();
            speedActionsDisplay.LoadSpeedFactor(fighter.SpeedFactor);
            statsAdapter.LoadNonAbilities(currentFighter.Character.NonAbilityStats);
            extraModifiersDisplay.LoadFighter(currentFighter);
            effectsDisplay.LoadEffectsTracker(currentFighter.Effects);
            performancePopupLauncher.LoadFighterId(currentFighter.Id);
            equipmentDisplay.DisplayInventory(currentFighter.Character.Inventory);

            // Subscribed last, after every display is filled, so an attitude change refreshes a
            // panel that is already loaded.
            currentFighter.AttitudeStatus.AttitudeChanged += CurrentFighter_AttitudeChanged;
        }
        /// <summary>
        /// Must follow LoadFighter; with no fighter loaded, the first line dereferences null.
        /// </summary>
        public void UnloadFighter()
        {
            currentFighter.AttitudeStatus.AttitudeChanged -= CurrentFighter_AttitudeChanged;

            speedActionsDisplay.UnloadSpeedFactor();
            statsAdapter.UnloadNonAbilities();
            extraModifiersDisplay.UnloadFighter();
            effectsDisplay.UnloadEffectsTracker();
            performancePopupLauncher.UnloadFighterId();

            currentFighter = null;
        }

        private void Awake()
        {
            statsAdapter = GetComponent<IFighterStatsAdapter>();
        }

        private void CurrentFighter_AttitudeChanged(object sender, EventArgs e)
        {
            RefreshAttitude();
        }

        /// <summary>
        /// Reads the current attitude each time instead of taking it from the event args, so
        /// currentFighter must be set.
        /// </summary>
        private void RefreshAttitude()
        {
            attitudeDisplay.SetAttitudeIcon(currentFighter.AttitudeStatus.Attitude.AttitudeIcon);
        }

        private void OnValidate()
        {
        }
    }
}
