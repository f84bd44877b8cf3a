/*
 * Base view for spending expertise points: it exposes five attribute adjusters through their
 * interface and shows earned points, remaining points and the cost of the focused attribute.
 * Closing runs in steps. The close button only raises CloseRequested, and a listener then calls
 * AskConfirmClose or ConfirmClose, which end in Close raising DestroyRequested. Whoever handles
 * that calls Destroy, which raises Closed and destroys the GameObject. The view never destroys
 * itself on a click, so its owner decides when it goes away.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Confirms;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Expertise
{
    /* Base expertise assignment (or expertise upgrade) view. */
    public abstract class ExpertiseAssignmentView : MonoBehaviour, IExpertiseAssignmentView, IFadeoutDestroyable
    {
        [SerializeField]
        private ExpertiseAbilityAdjustement adjusterSword = null;

        [SerializeField]
        private ExpertiseAbilityAdjustement adjusterShield = null;

        [SerializeField]
        private ExpertiseAbilityAdjustement adjusterJavelin = null;

        [SerializeField]
        private ExpertiseAbilityAdjustement adjusterDiscipline = null;

        [SerializeField]
        private ExpertiseAbilityAdjustement adjusterBravery = null;


        [Space]

        [SerializeField]
        private TMP_Text txtPointsEarned = null;

        [SerializeField]
        private TMP_Text txtRemainingPoints = null;


        [SerializeField]
        // Displays the cost to increment the currently focused attribute
        [Tooltip("Shows the cost to increment the currently focused attribute")]
        private TMP_Text txtCurrentCost = null;

        [SerializeField]
        // The panel containing the current cost
        [Tooltip("The panel containing the current cost")]
        private CanvasGroup cgCurrentCost = null;


        [Space]

        [SerializeField]
        private ModalConfirmFactory confirmFactory = null;

        [SerializeField]
        private ConfirmData unspentConfirmData = null;


        [Space]

        [SerializeField]
        private Button btnClose = null;


        // ======


        public event EventHandler DestroyRequested;

        /// <summary>
        /// Raised only from the close button; nothing in this class closes the view in response.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Raised from Destroy, before the GameObject is destroyed.
        /// </summary>
        public event EventHandler Closed;



        public IExpertiseAbilityAdjustement AdjusterSword => adjusterSword;

        public IExpertiseAbilityAdjustement AdjusterShield => adjusterShield;

        public IExpertiseAbilityAdjustement AdjusterJavelin => adjusterJavelin;

        public IExpertiseAbilityAdjustement AdjusterDiscipline => adjusterDiscipline;

        public IExpertiseAbilityAdjustement AdjusterBravery => adjusterBravery;


        public void DisplayRemainingPoints(int points)
        {
            txtRemainingPoints.SetText(ReadableValue.NumberToString(points));
        }


        public void DisplayLastPointsEarned(int points)
        {
            txtPointsEarned.SetText(ReadableValue.NumberToString(points));
        }


        public void DisplayCost(int cost)
        {
            // The cost panel starts hidden from Awake and becomes visible on the first
            // DisplayCost; no member here hides it again.
            CanvasGroupManipulator.Show(cgCurrentCost);
            txtCurrentCost.SetText(ReadableValue.NumberToString(cost));
        }


        /// <summary>
        /// If the unspent-points confirm has been stopped, this closes without asking.
        /// </summary>
        public void AskConfirmClose()
        {
            if(confirmFactory.IsConfirmStopped(unspentConfirmData))
            {
                Close();
                return;
            }
            
            // The confirm is built from unspentConfirmData, and only its OK action is set here, so
            // only confirming leads to Close.
            ConfirmInitializer confirmInit = new ConfirmInitializer(unspentConfirmData);

            confirmInit.OkAction = new UnityEngine.Events.UnityAction(Close);

            confirmFactory.MakeModalConfirm(confirmInit);
        }


        /// <summary>
        /// Closes without consulting confirmFactory.
        /// </summary>
        public void ConfirmClose()
        {
            Close();
        }


        public void Destroy()
        {
            // Closed fires first, while the object is still alive, so handlers can still read it;
            // Unity's Destroy removes the GameObject only at the end of the frame.
            Closed?.Invoke(this, null);

            Destroy(gameObject);
        }


        void Awake()
        {
            CanvasGroupManipulator.Hide(cgCurrentCost);

            btnClose.onClick.AddListener(CloseRequest);
        }


        private void CloseRequest()
        {
            CloseRequested?.Invoke(this, null);
        }


        /// <summary>
        /// Raises DestroyRequested instead of destroying, so teardown waits until the handler calls
        /// Destroy.
        /// </summary>
        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }


        /// <summary>
        /// Checks in the editor that every serialized reference of the base view is assigned.
        /// </summary>
        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(adjusterSword), adjusterSword);

            this.AssertFieldNotNull(nameof(adjusterShield), adjusterShield);

            this.AssertFieldNotNull(nameof(adjusterJavelin), adjusterJavelin);

            this.AssertFieldNotNull(nameof(adjusterDiscipline), adjusterDiscipline);

            this.AssertFieldNotNull(nameof(adjusterBravery), adjusterBravery);

            
            this.AssertFieldNotNull(nameof(txtPointsEarned), txtPointsEarned);

            this.AssertFieldNotNull(nameof(txtRemainingPoints), txtRemainingPoints);

            
            this.AssertFieldNotNull(nameof(txtCurrentCost), txtCurrentCost);

            this.AssertFieldNotNull(nameof(cgCurrentCost), cgCurrentCost);


            this.AssertFieldNotNull(nameof(confirmFactory), confirmFactory);

            this.AssertFieldNotNull(nameof(unspentConfirmData), unspentConfirmData);


            this.AssertFieldNotNull(nameof(btnClose), btnClose);
        }
    }
}
