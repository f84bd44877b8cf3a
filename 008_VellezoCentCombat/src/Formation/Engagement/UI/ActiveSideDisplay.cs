/*
 * Unity component that shows which side is active using one of two markers, momentum or advantage,
 * turned to face that side. Showing one marker hides the other, and Hide clears both markers and
 * the player flag.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class ActiveSideDisplay : MonoBehaviour
    {
        [SerializeField, Tooltip("The panel showing that the active side to gain Momentum")]
        private RectTransform momentumMarker;
        [SerializeField, Tooltip("The panel showing that the active side has an Advantage opportunity")]
        private RectTransform advantageMarker;
        
        private bool isPlayerActive;
        public bool IsPlayerActive => isPlayerActive;
        
        public void Hide()
        {
            isPlayerActive = false;
            momentumMarker.gameObject.SetActive(false);
            advantageMarker.gameObject.SetActive(false);
        }
        
        public void SetMomentum(bool isPlayerAttacker)
        {
            SetMarker(isPlayerAttacker, momentumMarker, advantageMarker);
        }

        public void SetAdvantage(bool isPlayerAttacker)
        {
            SetMarker(isPlayerAttacker, advantageMarker, momentumMarker);
        }
        
        private void SetMarker(bool isPlayerAttacker, RectTransform activeMarker, RectTransform inactiveMarker)
        {
            // The flag must be set before Rotate runs, because Rotate reads it through
            // IsPlayerActive.
            isPlayerActive = isPlayerAttacker;
            activeMarker.gameObject.SetActive(true);
            inactiveMarker.gameObject.SetActive(false);
            Rotate(activeMarker);
        }
        
        private void Rotate(RectTransform marker)
        {
            // On the player's side the marker stays unrotated. On the enemy's side it is turned
            // 180 degrees about the vertical axis, which mirrors it.
            marker.rotation = IsPlayerActive? Quaternion.identity : Quaternion.AngleAxis(180, Vector3.up);
        }

        public void OnValidate()
        {
        }
    }
}
