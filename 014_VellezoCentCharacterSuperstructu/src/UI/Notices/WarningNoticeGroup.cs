/*
 * Shows warning icons for troop and stress states inside a panel that is visible only while at
 * least one icon is. Each SetNotice method toggles one icon and then refreshes the panel. Awake
 * hides the panel at start unless an icon is already active.
 */
using Vellezo.Cent.CharacterSuperstructure.Notices;
using Vellezo.Cent.Common.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Notices
{
    public class WarningNoticeGroup : MonoBehaviour, IWarningNoticeGroup
    {
        [SerializeField] private CanvasGroup cgContainerPanel;
        
        [Header("Notice icons")]
        [SerializeField] private Image imgNoticeTroopsLow;
        [SerializeField] private Image imgNoticeTroopsLower;
        [SerializeField] private Image imgNoticeReinforcementDenied;
        [SerializeField] private Image imgNoticeStressPlayer;
        [SerializeField] private Image imgNoticeStressLimitPlayer;
        [SerializeField] private Image imgNoticeStressCentury;
        [SerializeField] private Image imgNoticeStressLimitCentury;
        
        public void SetNoticeTroopsLow(bool visible)
        {
            SetNoticeVisibility(imgNoticeTroopsLow, visible);
        }

        public void SetNoticeTroopsLower(bool visible)
        {
            SetNoticeVisibility(imgNoticeTroopsLower, visible);
        }

        public void SetNoticeReinforcementDenied(bool visible)
        {
            SetNoticeVisibility(imgNoticeReinforcementDenied, visible);
        }
            
        public void SetNoticeStressPlayer(bool visible)
        {
            SetNoticeVisibility(imgNoticeStressPlayer, visible);
        }

        public void SetNoticeStressLimitPlayer(bool visible)
        {
            SetNoticeVisibility(imgNoticeStressLimitPlayer, visible);
        }

        public void SetNoticeStressCentury(bool visible)
        {
            SetNoticeVisibility(imgNoticeStressCentury, visible);
        }

        public void SetNoticeStressLimitCentury(bool visible)
        {
            SetNoticeVisibility(imgNoticeStressLimitCentury, visible);
        }


        private void Awake()
        {
            // With false, the panel starts hidden unless an icon was left active in the scene.
            RefreshPanelVisibility(false);
        }

        
        private void SetNoticeVisibility(Image imgNotice, bool visible)
        {
            imgNotice.gameObject.SetActive(visible);
            // Showing an icon forces the panel visible. Hiding one makes the panel depend on
            // whether any of the seven icons is still active.
            RefreshPanelVisibility(visible);
        }

        private void RefreshPanelVisibility(bool forceVisible)
        {
            // Example: StressPlayer and TroopsLow are shown, then SetNoticeStressPlayer(false) is
            // called. TroopsLow keeps the panel visible, and once it is hidden too, the panel
            // hides.
            if(forceVisible) CanvasGroupManipulator.Show(cgContainerPanel);
            else if (IsActive(imgNoticeTroopsLow) || 
                     IsActive(imgNoticeTroopsLower) ||
                     IsActive(imgNoticeReinforcementDenied) || 
                     IsActive(imgNoticeStressPlayer) ||
                     IsActive(imgNoticeStressLimitPlayer) ||
                     IsActive(imgNoticeStressCentury) ||
                     IsActive(imgNoticeStressLimitCentury))
            {
                CanvasGroupManipulator.Show(cgContainerPanel);
            }
            else CanvasGroupManipulator.Hide(cgContainerPanel);
            return;

            // activeSelf checks the icon's own flag, independent of the panel's CanvasGroup state.
            bool IsActive(Image imgNotice) => imgNotice.gameObject.activeSelf;
        }
        
        
        #region EditorOnly

        private void OnValidate()
        {
        }

        #endregion
    }
}
