/*
 * Next-turn button: Awake hooks the click to raise NextTurnRequested with null arguments.
 * SetAllowed registers the status with the validation output, enables the button only when every
 * condition holds, and shows the validation display when one does not.
 */
using Vellezo.Cent.Common.UI;
using System;
using UnityEngine;
using UnityEngine.UI;


namespace Vellezo.Cent.Camp.Turns.UI
{
    public class NextTurnButton : MonoBehaviour
    {
        [SerializeField]
        private Button btnNextTurn;

        [SerializeField]
        private ValidationOutputNextTurn validationComposer;

        [SerializeField]
        private ValidationVisibility validationVisibility;


        public event EventHandler NextTurnRequested;


        public void SetAllowed(NextTurnAllowed allowedStatus)
        {
            bool isAllowed = EvaluateAllowed(allowedStatus);

            btnNextTurn.interactable = isAllowed;
            validationVisibility.SetVisibility(!isAllowed);
        }


        /// <summary>
        /// Deactivates the button's whole GameObject, not just its interactivity.
        /// </summary>
        public void HideButton()
        {
            btnNextTurn.gameObject.SetActive(false);
        }


        void Awake()
        {
            btnNextTurn.onClick.AddListener(OnNextTurnRequest);
        }

        void OnNextTurnRequest()
        {
            if(NextTurnRequested != null)
            {
                NextTurnRequested(this, null);
            }
        }

        /// <summary>
        /// Registration must come before the check so that the validation output explains the same
        /// status the button reflects.
        /// </summary>
        bool EvaluateAllowed(NextTurnAllowed allowedStatus)
        {
            validationComposer.RegisterStatus(allowedStatus);

            return allowedStatus.IsNextTurnAllowed;
        }




        void OnValidate() {

        }
    }
}
