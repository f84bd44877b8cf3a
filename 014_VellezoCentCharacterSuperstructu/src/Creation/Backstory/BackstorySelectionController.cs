/*
 * Drives the backstory selection screen. It fills the view with the direct and soldier
 * backstories, shows the player's current choice with the resulting attributes and skills, and
 * turns navigator continue and cancel requests into its own events. View events are wired once in
 * the constructor, but navigator events are hooked in Open and unhooked in Close, so the two calls
 * must be paired or handlers run twice. Choosing the soldier backstory sends continue to
 * CareerSelectionRequired instead of Accepted. Cancelling restores the default backstory before
 * Canceled is raised.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class BackstorySelectionController
    {
        private IBackstorySelectionView view;
        private IPlayerCreationSelection creationData;
        private ICreationNavigator navigator;
        private IBackstoryData backstoryInitData;
        private AbilitiesFormatter formatter;

        public event EventHandler Accepted;
        public event EventHandler Canceled;
        public event EventHandler CareerSelectionRequired;

        public BackstorySelectionController(
            IBackstorySelectionView view,
            IPlayerCreationSelection creationData,
            IBackstoryData backstoryInitData,
            AbilitiesFormatter formatter)
        {
            this.view = view;
            this.creationData = creationData;
            this.backstoryInitData = backstoryInitData;
            this.formatter = formatter;
            // The navigator belongs to the view and is cached here for the subscriptions made in
            // Open and removed in Close.
            navigator = view.Navigator;

            view.InitializeBackstoryDirect(
                backstoryInitData.Direct.Id,
                backstoryInitData.Direct.BackstoryName);

            view.InitializeBackstorySoldier(
                backstoryInitData.Soldier.Id,
                backstoryInitData.Soldier.BackstoryName);

            view.DetailsRequested += View_DetailsRequested;
            view.DetailsCancelled += View_DetailsCancelled;
            view.BackstoryPicked += View_BackstoryPicked;
        }

        public void Open()
        {
            // Shows the stored selection first, so the view highlights it and displays its
            // details.
            RefreshAfterBackstorySelection(creationData.Backstory.PlayerBackstory);

            // Soldier availability is recalculated only when soldier is not the current choice;
            // while soldier is selected, no availability refresh is sent to the view.
            if (creationData.Backstory.PlayerBackstory.Id != backstoryInitData.Soldier.Id)
            {
                var  availability = backstoryInitData.Soldier.Requirements.IsSatisfied(creationData.TotalAttributes);
                view.RefreshBackstorySoldierAvailable(availability);
            }

            view.RefreshAttributes(creationData.TotalAttributes);
            view.RefreshSkills(creationData.TotalSkills, creationData.TotalPotentialSkills);
            view.Open();

            // Continue stays disabled until a non-default backstory is chosen.
            navigator.SetEnableContinue(!creationData.Backstory.IsDefault);
            navigator.ContinueRequested += Navigator_ContinueRequested;
            navigator.CancelRequested += Navigator_CancelRequested;
        }

        public void Close()
        {
            navigator.ContinueRequested -= Navigator_ContinueRequested;
            navigator.CancelRequested -= Navigator_CancelRequested;
            view.Close();
        }

        IBackstory SelectBackstoryById(string id)
        {
            return backstoryInitData.SelectById(id);
        }

        /// <summary>
        /// Shows details for any backstory the player inspects, not only the selected one, with its
        /// requirements checked against the current total attributes.
        /// </summary>
        private void View_DetailsRequested(object sender, string id)
        {
            IBackstory backstory = backstoryInitData.SelectById(id);
            BackstoryForDisplay backstoryForDisplay = AdaptBackstoryForDisplay(backstory);
            view.ShowBackstoryDetails(backstoryForDisplay);
        }

        private void View_DetailsCancelled(object sender, EventArgs e)
        {
            view.HideBackstoryDetails();
        }

        private void View_BackstoryPicked(object sender, string id)
        {
            IBackstory backstory = SelectBackstoryById(id);
            // The selection is stored before the refresh because AdaptBackstoryForDisplay sets
            // IsSelected by comparing against the stored backstory's id.
            creationData.Backstory.PlayerBackstory = backstory;
            RefreshAfterBackstorySelection(backstory);
            navigator.SetEnableContinue(!creationData.Backstory.IsDefault);
        }

        /// <summary>
        /// A soldier backstory needs a previous career, so the controller asks for career selection
        /// and does not raise Accepted.
        /// </summary>
        private void Navigator_ContinueRequested(object sender, EventArgs e)
        {
            if (creationData.Backstory.PlayerBackstory.Id == backstoryInitData.Soldier.Id)
            {
                CareerSelectionRequired?.Invoke(this, null);
                return;
            }
            Accepted?.Invoke(this, null);
        }

        private void Navigator_CancelRequested(object sender, EventArgs e)
        {
            Action CancelAction = () => { OnCancel(); };
            // Cancelling from the default state needs no confirmation. Otherwise the view receives
            // the cancel action and runs it once the player confirms.
            if (creationData.Backstory.IsDefault)
            {
                CancelAction();
                return;
            }
            view.AskConfirmClose(CancelAction);
        }

        /// <summary>
        /// Requirements are formatted by the backstory's own requirement set, so career and normal
        /// sets take different formatter paths. Modifiers go through the modifiers formatter.
        /// </summary>
        BackstoryForDisplay AdaptBackstoryForDisplay(IBackstory backstory)
        {
            var requirements = backstory.Requirements.FormatRequirements(
                formatter.RequirementsFormatter,
                creationData.TotalAttributes);
            var modifiers = formatter.ModifiersFormatter.FormatModifiers(backstory.Modifiers);
            BackstoryForDisplay backstoryForDisplay = new BackstoryForDisplay(
                backstory.Id,
                backstory.BackstoryName,
                backstory.Description,
                requirements,
                modifiers
                );
            backstoryForDisplay.IsSelected = creationData.Backstory.PlayerBackstory.Id == backstoryForDisplay.Id;
            backstoryForDisplay.RequirementsExtraDescription = backstory.ExtraRequirementsDescription;
            backstoryForDisplay.ModifiersExtraDescription = backstory.ExtraModifiersDescription;
            return backstoryForDisplay;
        }

        void RefreshAfterBackstorySelection(IBackstory selectedBackstory)
        {
            view.SetBackstorySelected(selectedBackstory.Id);
            var backstory = AdaptBackstoryForDisplay(selectedBackstory);
            view.ShowBackstoryDetails(backstory);
            view.RefreshAttributes(creationData.TotalAttributes);
            view.RefreshSkills(creationData.TotalSkills, creationData.TotalPotentialSkills);
        }

        /// <summary>
        /// The default backstory is restored before Canceled is raised, so listeners already see
        /// the default when they handle the event.
        /// </summary>
        void OnCancel()
        {
            creationData.Backstory.ResetToDefault();
            Canceled?.Invoke(this, null);
        }
    }
}
