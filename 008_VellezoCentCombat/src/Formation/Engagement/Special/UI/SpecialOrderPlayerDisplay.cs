/*
 * Relays the order events of a SpecialOrderGroup to a SpecialOrderDisplay. Each activation shows
 * the icon keyed by that order's configured Id, and each deactivation removes it. It also drives
 * an image that marks selected orders as suspended while no clash is coming. The subscriptions are
 * made once in Awake, so the serialized group and display must already be assigned. ShowOrderIcon
 * ignores an Id that is already shown and RemoveOrderIcon ignores one that is not, so repeated or
 * unmatched events change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> A container for both the special order controls and the display of active orders </summary>
    public class SpecialOrderPlayerDisplay : MonoBehaviour
    {
        [SerializeField]
        private SpecialOrderGroup specialOrderMainControl;

        [SerializeField]
        private SpecialOrderDisplay display;

        [SerializeField, Tooltip("Image shown when a Special Order is selected, but it is suspended because there is going to be no clash")]
        private Image imgSpecialOrderSuspended;

        [SerializeField]
        private SpecialOrderConfiguration shieldPushBaseSettings;

        [SerializeField]
        private SpecialOrderConfiguration pivotBaseSettings;

        [SerializeField]
        private SpecialOrderConfiguration furyBaseSettings;

        [SerializeField]
        private SpecialOrderConfiguration extraMomentumBaseSettings;

        /// <summary> To be called when a new line clash starts, in order to show an image that indicates that the Special Order is delayed to a force a next clash próximo </summary>
        public void RefreshCanClashStatus(bool canClash)
        {
            // The image appears only when no clash can happen and at least one order icon is
            // displayed. For example, canClash false with no icons shown falls through to the else
            // branch and hides the image if it was visible.
            if (!canClash && display.HasSpecialOrder)
            {
                imgSpecialOrderSuspended.gameObject.SetActive(true);
                // As the last sibling, the image draws over the other children of its parent in
                // the UI hierarchy.
                imgSpecialOrderSuspended.transform.SetAsLastSibling();
            }
            else if (imgSpecialOrderSuspended.gameObject.activeSelf)
            {
                // The activeSelf check skips the call when the image is already hidden.
                imgSpecialOrderSuspended.gameObject.SetActive(false);
            }
        }

        private void Awake()
        {
            // Starts hidden, so only RefreshCanClashStatus can reveal it.
            imgSpecialOrderSuspended.gameObject.SetActive(false);

            // Each Id given to the display must match the SoBaseSettings Id in its icon settings.
            // Otherwise ShowOrderIcon logs a warning and still adds an icon with no sprite set.
            specialOrderMainControl.ShieldPushActivated += SpecialOrderMainControl_ShieldPushActivated;
            specialOrderMainControl.ShieldPushDeactivated += SpecialOrderMainControl_ShieldPushDeactivated;

            specialOrderMainControl.PivotActivated += SpecialOrderMainControl_PivotActivated;
            specialOrderMainControl.PivotDeactivated += SpecialOrderMainControl_PivotDeactivated;

            specialOrderMainControl.FuryActivated += SpecialOrderMainControl_FuryActivated;
            specialOrderMainControl.FuryDeactivated += SpecialOrderMainControl_FuryDeactivated;

            specialOrderMainControl.ExtraMomentumActivated += SpecialOrderMainControl_ExtraMomentumActivated;
            specialOrderMainControl.ExtraMomentumDeactivated += SpecialOrderMainControl_ExtraMomentumDeactivated;
        }

        private void SpecialOrderMainControl_ShieldPushActivated(object sender, System.EventArgs e)
            => display.ShowOrderIcon(shieldPushBaseSettings.Id);

        private void SpecialOrderMainControl_ShieldPushDeactivated(object sender, System.EventArgs e)
            => display.RemoveOrderIcon(shieldPushBaseSettings.Id);

        /// <summary>
        /// PivotActivated is raised only after a candidate is picked from the selection menu, not
        /// when the pivot toggle is switched on. The icon therefore appears only once a pivot is
        /// chosen.
        /// </summary>
        private void SpecialOrderMainControl_PivotActivated(object sender, Characters.Character pivot)
            => display.ShowOrderIcon(pivotBaseSettings.Id);

        private void SpecialOrderMainControl_PivotDeactivated(object sender, System.EventArgs e)
            => display.RemoveOrderIcon(pivotBaseSettings.Id);

        private void SpecialOrderMainControl_FuryActivated(object sender, System.EventArgs e)
            => display.ShowOrderIcon(furyBaseSettings.Id);

        private void SpecialOrderMainControl_FuryDeactivated(object sender, System.EventArgs e)
            => display.RemoveOrderIcon(furyBaseSettings.Id);

        private void SpecialOrderMainControl_ExtraMomentumActivated(object sender, System.EventArgs e)
            => display.ShowOrderIcon(extraMomentumBaseSettings.Id);

        private void SpecialOrderMainControl_ExtraMomentumDeactivated(object sender, System.EventArgs e)
            => display.RemoveOrderIcon(extraMomentumBaseSettings.Id);

        #region DEBUG

        private void OnValidate()
        {
        }
        #endregion
}
}
