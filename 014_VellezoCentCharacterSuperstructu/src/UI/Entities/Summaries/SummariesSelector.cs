/*
 * Two-level tab selector for summaries. Level 1 toggles pick player or century and show the
 * matching panel of level 2 toggles; level 2 toggles pick the concrete summary, each raising one
 * selection event. All toggles feed three handlers that ignore a toggle turning off, so only the
 * toggle being turned on raises events. A main toggle change re-evaluates the current level 2
 * choice for the chosen side, and OnInitialOpening runs that same path once.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class SummariesSelector : MonoBehaviour, ISummariesSelector
    {
        [Header("Level 1 toggles")]
        [SerializeField] private Toggle tglPlayer;
        [SerializeField] private Toggle tglCentury;

        [Header("Level 2 toggles")]
        [SerializeField] private Toggle tglPlayerOverview;
        [SerializeField] private Toggle tglPlayerReputation;
        [SerializeField] private Toggle tglCenturyOverview;
        [SerializeField] private Toggle tglCenturyPeople;

        [Header("Groups")]
        [SerializeField, Tooltip("The panel containing the player's level 2 toggles")]
        private Transform containerPlayer;
        [SerializeField, Tooltip("The panel containing the centuries's level 2 toggles")]
        private Transform containerCentury;

        public event EventHandler OverviewPlayerSelected;
        public event EventHandler ReputationSelected;
        public event EventHandler OverviewCenturySelected;
        public event EventHandler CenturyPeopleSelected;

        /// <summary>
        /// Needed because onValueChanged reports only later changes, so toggles that start on raise
        /// nothing by themselves; call it after subscribing to the events.
        /// </summary>
        public void OnInitialOpening()
        {
            MainToggleActivation(true);
        }

        private void Awake()
        {
            // Both main toggles share one handler, because that handler reads the states of both
            // toggles rather than which one fired.
            void AddMainToggleListener(Toggle toggle)
            {
                toggle.onValueChanged.AddListener((bool isOn) =>
                {
                    MainToggleActivation(isOn);
                });
            }

            void AddSubPlayerToggleListener(Toggle toggle)
            {
                toggle.onValueChanged.AddListener((bool isOn) =>
                {
                    OnPlayerTabSelected(isOn);
                });
            }

            void AddSubCenturyToggleListener(Toggle toggle)
            {
                toggle.onValueChanged.AddListener((bool isOn) =>
                {
                    OnCenturyTabSelected(isOn);
                });
            }

            AddMainToggleListener(tglPlayer);
            AddMainToggleListener(tglCentury);

            AddSubPlayerToggleListener(tglPlayerOverview);
            AddSubPlayerToggleListener(tglPlayerReputation);
            AddSubCenturyToggleListener(tglCenturyOverview);
            AddSubCenturyToggleListener(tglCenturyPeople);
        }

        private void MainToggleActivation(bool isOn)
        {
            // Turn-off changes are ignored; only a toggle turning on updates the panels and raises
            // events.
            if (!isOn)
            {
                return;
            }

            // Panels follow the toggle states, not the argument, so both are set every time; if
            // neither toggle is on, both panels hide.
            containerPlayer.gameObject.SetActive(tglPlayer.isOn);
            containerCentury.gameObject.SetActive(tglCentury.isOn);

            if (tglPlayer.isOn)
            {
                // Passing true forwards to the level 2 handler, which re-raises the event for the
                // sub-tab already on; for example, switching to Player with Reputation on raises
                // ReputationSelected.
                OnPlayerTabSelected(isOn);
            }
            else if (tglCentury.isOn)
            {
                OnCenturyTabSelected(isOn);
            }
        }

        private void OnPlayerTabSelected(bool isOn)
        {
            if (!isOn)
            {
                return;
            }
                        
            // Overview wins if both player sub-toggles are on; if neither is on, nothing is
            // raised.
            if (tglPlayerOverview.isOn)
            {
                OverviewPlayerSelected?.Invoke(this, null);
            }
            else if (tglPlayerReputation.isOn)
            {
                ReputationSelected?.Invoke(this, null);
            }
        }

        private void OnCenturyTabSelected(bool isOn)
        {
            if (!isOn)
            {
                return;
            }

            // These are two separate checks, unlike the player handler, so with both century
            // sub-toggles on both events are raised, overview first.
            if (tglCenturyOverview.isOn)
            {
                OverviewCenturySelected?.Invoke(this, null);
            }
            
            if (tglCenturyPeople.isOn)
            {
                CenturyPeopleSelected?.Invoke(this, null);
            }
        }

        private void OnValidate()
        {
            
        }
    }
}
