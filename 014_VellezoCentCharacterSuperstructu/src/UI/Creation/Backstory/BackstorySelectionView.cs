/*
 * Drives the backstory step of character creation: in Awake the direct and soldier
 * SelectableDetailedElement callers are wired, and their detail requests, detail cancels and
 * selections are raised again as this view's own events, with the view as sender. Whoever handles
 * those events calls back into the public methods to fill the callers, mark the selected
 * backstory, show or hide the detail panel and refresh the attribute and skill summaries. The
 * soldier caller's availability is stored in isBackStorySoldierAvailable, so marking a selection
 * later still leaves it disabled if it was reported unavailable. Closing goes through
 * AskConfirmClose, which either opens a modal confirm or runs the close action at once.
 */
namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory
{
    using System;
    using Vellezo.Cent.CharacterSuperstructure.Creation;
    using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
    using Vellezo.Cent.Characters.Attributes;
    using Vellezo.Cent.Characters.Skills;
    using Vellezo.Cent.Common.UI;
    using Vellezo.Cent.Modal.Confirms;
    using UnityEngine;

    /// <summary>
    /// The visualization of bakstory options during character creation
    /// </summary>
    public class BackstorySelectionView : MonoBehaviour, IBackstorySelectionView
    {
        [SerializeField]
        private SelectableDetailedElement detailsCallerDirect = null;

        [SerializeField]
        private SelectableDetailedElement detailsCallerSoldier = null;

        [SerializeField]
        private SelectableDetailedElement detailsCallerMagistrate = null;

        [Header("Details")]
        [SerializeField]
        [Tooltip("Detailed view for a specific backstory.")]
        private BackstoryDetail backstoryDetails = null;

        [SerializeField]
        private Transform panelNoDetails = null;

        [SerializeField]
        [Tooltip("Text inviting the user to select a Backstory")]
        private TMPro.TMP_Text txtNoDetailsHint = null;

        [SerializeField]
        [Tooltip("Text telling the user that the selection is complete")]
        private TMPro.TMP_Text txtNoDetailsHintDone = null;

        [Header("Current Abilities")]
        [SerializeField]
        private PlayerAttributesView attributesSummary = null;

        [SerializeField]
        private PlayerSkillsView skillsSummary = null;

        [SerializeField]
        private PlayerSkillsView potentialsSummary = null;

        [Header("Modal confirm")]
        [SerializeField]
        private ModalConfirmFactory confirmFactory;

        /// <summary>
        /// the confirm to use when the user tries to close the view
        /// </summary>
        [SerializeField]
        private ConfirmData closeConfirmData = null;

        [Header("Navigation")]
        [SerializeField]
        private CreationNavigator navigator = null;

        [Space(10)]
        [SerializeField]
        [Tooltip("The root element of this view")]
        private Canvas viewContainer = null;

        /// <summary>
        /// Set once the state of the callerSoldier is known.
        /// </summary>
        private bool isBackStorySoldierAvailable;

        /// <summary>
        /// Raised again from either caller's DetailsRequested, passing on the backstory id that the
        /// caller reported.
        /// </summary>
        public event EventHandler<string> DetailsRequested;

        public event EventHandler DetailsCancelled;

        /// <summary>
        /// Raised when a caller fires Selecting and only reports the id; the visual selection is
        /// applied afterwards through SetBackstorySelected.
        /// </summary>
        public event EventHandler<string> BackstoryPicked;

        /// <summary>
        /// Exposes the serialized CreationNavigator through its ICreationNavigator interface.
        /// </summary>
        public ICreationNavigator Navigator
        {
            get
            {
                return this.navigator;
            }
        }

        /// <summary>
        /// The caller whose id matches is selected and the other is reset to available or
        /// unavailable, then the hint switches to the done text if either caller now reports
        /// IsSelected. For example, passing the soldier's id selects the soldier caller, sets the
        /// direct caller available, and shows the done text if the soldier reports IsSelected.
        /// </summary>
        public void SetBackstorySelected(string id)
        {
            this.DetailsCallerSelectionStatus(this.detailsCallerDirect, id);
            this.DetailsCallerSelectionStatus(this.detailsCallerSoldier, id);

            bool isBackstorySelected = this.detailsCallerDirect.IsSelected || this.detailsCallerSoldier.IsSelected;
            this.txtNoDetailsHint.gameObject.SetActive(!isBackstorySelected);
            this.txtNoDetailsHintDone.gameObject.SetActive(isBackstorySelected);
        }

        /// <summary>
        /// Hides the no-details panel before filling the detail view with the given backstory.
        /// </summary>
        public void ShowBackstoryDetails(BackstoryForDisplay backstory)
        {
            this.panelNoDetails.gameObject.SetActive(false);
            this.backstoryDetails.DisplayBackstory(backstory);
        }

        /// <summary>
        /// Only turns the no-details panel back on; backstoryDetails keeps whatever it last
        /// displayed.
        /// </summary>
        public void HideBackstoryDetails()
        {
            this.panelNoDetails.gameObject.SetActive(true);
        }

        public void RefreshAttributes(IAttributeSet attributes)
        {
            this.attributesSummary.ShowAttributes(attributes);
        }

        public void RefreshSkills(IReadableLegionarySkillSet skills, IReadableLegionarySkillSet potentialSkills)
        {
            this.skillsSummary.ShowSkills(skills);
            this.potentialsSummary.ShowSkills(potentialSkills);
        }

        public void Close()
        {
            this.viewContainer.gameObject.SetActive(false);
        }

        public void Open()
        {
            // Turning the no-details panel on at each open means details from an earlier visit
            // stay covered until new ones are requested.
            this.panelNoDetails.gameObject.SetActive(true);
            this.viewContainer.gameObject.SetActive(true);
        }

        /// <inheritdoc />
        public void AskConfirmClose(Action closeAction)
        {
            // When the confirm is stopped nothing is shown and closeAction is invoked directly.
            if (!confirmFactory.IsConfirmStopped(closeConfirmData))
            {
                // closeAction is attached only as the modal's OK action, so it is not run here but
                // when the modal invokes OkAction.
                var okEvent = new ConfirmInitializer(closeConfirmData)
                {
                    OkAction = () => closeAction(),
                };
                confirmFactory.MakeModalConfirm(okEvent);
            }
            else
            {
                closeAction();
            }
        }

        public void InitializeBackstoryDirect(string id, string backstoryName)
        {
            this.detailsCallerDirect.Populate(id, backstoryName);
        }

        public void InitializeBackstorySoldier(string id, string backstoryName)
        {
            this.detailsCallerSoldier.Populate(id, backstoryName);
        }

        /// <summary>
        /// Applies availability to the soldier caller and stores it, because
        /// DetailsCallerSelectionStatus applies it again whenever the soldier is not the selected
        /// backstory. Until this is called the stored flag is false, so any selection change would
        /// mark the soldier unavailable.
        /// </summary>
        public void RefreshBackstorySoldierAvailable(bool isAvailable)
        {
            if (isAvailable)
            {
                this.detailsCallerSoldier.SetAvailable();
            }
            else
            {
                this.detailsCallerSoldier.SetUnavailable();
            }

            this.isBackStorySoldierAvailable = isAvailable;
        }

        private void Awake()
        {
            // Local helper that subscribes one caller's three events to the handlers below; it is
            // applied to the direct and soldier callers.
            void Listen(SelectableDetailedElement detailsCaller)
            {
                detailsCaller.DetailsRequested += this.DetailsCaller_DetailsRequested;
                detailsCaller.DetailsCancelled += this.DetailsCaller_DetailsCancelled;
                detailsCaller.Selecting += this.DetailsCaller_Selecting;
            }

            Listen(this.detailsCallerDirect);
            Listen(this.detailsCallerSoldier);
        }

        private void DetailsCaller_DetailsRequested(object sender, string backstoryId)
        {
            this.DetailsRequested?.Invoke(this, backstoryId);
        }

        private void DetailsCaller_DetailsCancelled(object sender, EventArgs e)
        {
            this.DetailsCancelled?.Invoke(this, e);
        }

        private void DetailsCaller_Selecting(object sender, string backstoryId)
        {
            this.BackstoryPicked?.Invoke(this, backstoryId);
        }

        /// <summary>
        /// Selects the caller when it owns idSelected, and otherwise sets it back to available,
        /// except the soldier caller, which stays unavailable while isBackStorySoldierAvailable is
        /// false. An id that matches neither caller therefore just resets both.
        /// </summary>
        private void DetailsCallerSelectionStatus(SelectableDetailedElement detailsCaller, string idSelected)
        {
            if (detailsCaller.HasId(idSelected))
            {
                detailsCaller.Select();
            }
            else
            {
                if (detailsCaller == this.detailsCallerSoldier && !this.isBackStorySoldierAvailable)
                {
                    detailsCaller.SetUnavailable();
                }
                else
                {
                    detailsCaller.SetAvailable();
                }
            }
        }

        private void OnValidate()
        {
            return;
        }
    }
}
