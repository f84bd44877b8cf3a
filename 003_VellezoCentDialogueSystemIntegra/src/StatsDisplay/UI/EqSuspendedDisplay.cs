/*
 * Shows a canvas group while eq is suspended, either for the lead character or for the century as
 * a whole, as chosen by isCentury. The group starts hidden in Awake and changes only when the
 * tracker raises EqSuspensionChanged. Each time, the tracker is queried anew and the event
 * arguments are ignored.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Common.UI;
using System;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.StatsDisplay.UI
{
    public class EqSuspendedDisplay : MonoBehaviour
    {
        [SerializeField]
        private CanvasGroup cgDisplay;
        [Space]
        [SerializeField]
        private DialogueSystemIntegration.Storage.MainCharactersStorage mainCharactersStorage;
        [SerializeField]
        private EqSuspensionTracker eqSuspensionTracker;
        [Space]
        [SerializeField]
        [Tooltip("Whether this display component represents the eq suspended for the century as a whole")]
        private bool isCentury;


        #region mono
        void Awake()
        {
            CanvasGroupManipulator.Hide(cgDisplay);
            // Until the first change event the display stays hidden, whatever the tracker's
            // current state.
            eqSuspensionTracker.EqSuspensionChanged += EqSuspensionTracker_EqSuspensionChanged;
        }

        void OnDestroy()
        {
            // Unsubscribing here stops the tracker from calling into a destroyed component.
            eqSuspensionTracker.EqSuspensionChanged -= EqSuspensionTracker_EqSuspensionChanged;
        }
        #endregion

        private void EqSuspensionTracker_EqSuspensionChanged(object sender, EventArgs e)
        {
            if (isCentury)
            {
                CheckCenturyEqSuspension();
            }
            else
            {
                CheckLeadEqSuspension();
            }
        }

        private void CheckLeadEqSuspension()
        {
            // The lead is read from the storage at each change, so a different lead is picked up
            // on the next event.
            if (eqSuspensionTracker.IsCharacterEqSuspended(mainCharactersStorage.Lead.Id))
            {
                CanvasGroupManipulator.Show(cgDisplay);
            }
            else
            {
                CanvasGroupManipulator.Hide(cgDisplay);
            }
        }

        private void CheckCenturyEqSuspension()
        {
            if (eqSuspensionTracker.IsCenturyEqSuspended())
            {
                CanvasGroupManipulator.Show(cgDisplay);
            }
            else
            {
                CanvasGroupManipulator.Hide(cgDisplay);
            }
        }



        void OnValidate()
        {
            // this only has anything to do if we need to subscribe from the editor for testing
        }
    }
}
