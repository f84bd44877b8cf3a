/*
 * Holds shortcut buttons for pending notices and raises an event when one is clicked. Each
 * SetAvailability method shows or hides its button and then rechecks the container panel. The
 * panel stays visible while at least one button is active and is hidden when none is. Awake wires
 * the buttons and hides the panel unless a button is already active. The appoint and new notable
 * buttons both raise the same request, carrying the tab path to the century people view.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Notices;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Notices
{
    public class InteractableNoticeGroup : MonoBehaviour, IInteractableNoticeGroup
    {
        [SerializeField] private Button btnGoToAppoint;
        [SerializeField] private Button btnGoToNewNotable;
        [SerializeField] private Button btnGoToHappening;
        [SerializeField] private Button btnGoToBuilding;
        [SerializeField] private Button btnGoToForaging;

        [Space]
        [SerializeField] private CanvasGroup cgContainerPanel;

        [Header("Tab Navigation")] 
        [SerializeField] private TabNavIdentifier toCenturySection;
        [SerializeField] private TabNavIdentifier toCenturyPeople;

        public event EventHandler<List<TabNavIdentifier>> OpenCenturyPeopleRequested;
        public event EventHandler HappeningLaunchRequested;
        public event EventHandler BuildingLaunchRequested;
        public event EventHandler ForagingLaunchRequested;


        public void SetAvailabilityAppoint(bool isAvailable)
        {
            SetNoticeAvailability(btnGoToAppoint, isAvailable);
        }

        public void SetAvailabilityNewNotable(bool isAvailable)
        {
            SetNoticeAvailability(btnGoToNewNotable, isAvailable);
        }

        public void SetAvailabilityHappening(bool isAvailable)
        {
            SetNoticeAvailability(btnGoToHappening, isAvailable);
        }

        public void SetAvailabilityBuilding(bool isAvailable)
        {
            SetNoticeAvailability(btnGoToBuilding, isAvailable);
        }

        public void SetAvailabilityForaging(bool isAvailable)
        {
            SetNoticeAvailability(btnGoToForaging, isAvailable);
        }
        
        
        private void Awake()
        {
            // Both buttons share one handler, so subscribers can't tell which one was clicked.
            btnGoToAppoint.onClick.AddListener(OnOpenCenturyPeople);
            btnGoToNewNotable.onClick.AddListener(OnOpenCenturyPeople);
            btnGoToHappening.onClick.AddListener(OnHappeningRequest);
            btnGoToBuilding.onClick.AddListener(OnBuildingRequest);
            btnGoToForaging.onClick.AddListener(OnForagingRequest);
            // Called with false, so the panel is shown only if some button is already active in
            // the scene; otherwise it starts hidden.
            RefreshPanelVisibility(false);
        }

        
        private void SetNoticeAvailability(Button btnNotice, bool isAvailable)
        {
            btnNotice.gameObject.SetActive(isAvailable);
            // Passing isAvailable through means showing a button forces the panel visible at once.
            // Hiding one falls back to checking all five buttons.
            RefreshPanelVisibility(isAvailable);
        }

        private void RefreshPanelVisibility(bool forceVisible)
        {
            // Example: Appoint and Building are active, then SetAvailabilityAppoint(false) is
            // called. Building is still active, so the panel stays shown. Hiding Building
            // afterwards hides the panel.
            if(forceVisible) CanvasGroupManipulator.Show(cgContainerPanel);
            else if (IsActive(btnGoToAppoint) || 
                     IsActive(btnGoToNewNotable) ||
                     IsActive(btnGoToHappening) || 
                     IsActive(btnGoToBuilding) ||
                     IsActive(btnGoToForaging))
            {
                CanvasGroupManipulator.Show(cgContainerPanel);
            }
            else CanvasGroupManipulator.Hide(cgContainerPanel);
            return;

            // activeSelf reads each button's own flag, so the check still works while the panel's
            // CanvasGroup is hidden.
            bool IsActive(Button btnNotice) => btnNotice.gameObject.activeSelf;
        }

        private void OnOpenCenturyPeople()
        {
            // A new list is built per click, so a subscriber changing it doesn't affect later
            // requests.
            OpenCenturyPeopleRequested?.Invoke(this, new List<TabNavIdentifier>
            {
                toCenturySection, toCenturyPeople
            });
        }

        private void OnHappeningRequest()
        {
            HappeningLaunchRequested?.Invoke(this, null);
        }

        private void OnBuildingRequest()
        {
            BuildingLaunchRequested?.Invoke(this, null);
        }
        
        private void OnForagingRequest()
        {
            ForagingLaunchRequested?.Invoke(this, null);
        }


        #region EditorOnly

        private void OnValidate()
        {
        }

        #endregion
    }
}
