using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Name;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Name
{
    /// <summary>
    /// Controller for the Name selection portion of character creation.
    /// </summary>
    public class NameSelectionController
    {
        /// <summary>
        /// The navigator is read from the view once, at construction.
        /// </summary>
        private INameSelectionView view;
        private IPlayerCreationSelection creationData;
        private ICreationNavigator navigator;

        /// <summary>
        /// Event for when this part of character creation is being accepted.
        /// </summary>
        public event EventHandler Accepted;

        /// <summary>
        /// Event for when this part of character creation is being canceled.
        /// </summary>
        public event EventHandler Canceled;

        /// <summary>
        /// Creates a <see cref="NameSelectionController"/> instance.
        /// </summary>
        public NameSelectionController(INameSelectionView view, IPlayerCreationSelection creationData)
        {
            this.view = view;
            this.creationData = creationData;
            this.navigator = view.Navigator;

            // Name events stay subscribed for the controller's lifetime; Close only detaches the
            // navigator events.
            view.PraenomenChanged += View_PraenomenChanged;
            view.NomenChanged += View_NomenChanged;
            view.CognomenChanged += View_CognomenChanged;
        }

        /// <summary>
        /// Opens the Name selection part of character creation.
        /// </summary>
        public void Open()
        {
            PlayerName playerName = creationData.PlayerName;
            // Shows the stored name before opening, so returning to this step keeps earlier input.
            view.ShowExistingName(playerName.Praenomen, playerName.Nomen, playerName.Cognomen);
            view.RefreshAttributes(creationData.TotalAttributes);
            view.RefreshSkills(creationData.TotalSkills, creationData.TotalPotentialSkills);

            view.Open();
            // Continue is refreshed on open, since an earlier name may already meet the rule.
            RefreshContinueNavigation();
            // Handlers are added on each Open and removed in Close; opening twice without closing
            // raises events twice.
            navigator.ContinueRequested += Navigator_ContinueRequested;
            navigator.CancelRequested += Navigator_CancelRequested;
        }

        /// <summary>
        /// Closes the Name selection part of character creation.
        /// </summary>
        public void Close()
        {
            navigator.ContinueRequested -= Navigator_ContinueRequested;
            navigator.CancelRequested -= Navigator_CancelRequested;
            view.Close();
        }

        private void RefreshContinueNavigation()
        {
            navigator.SetEnableContinue(CanContinue());
        }

        /// <summary>
        /// First and family name are required, the third part is optional; whitespace-only text
        /// counts as empty.
        /// </summary>
        private bool CanContinue()
        {
            PlayerName playerName = creationData.PlayerName;
            return !String.IsNullOrWhiteSpace(playerName.Praenomen) && !String.IsNullOrWhiteSpace(playerName.Nomen);
        }

        private void View_PraenomenChanged(object sender, string praenomen)
        {
            creationData.PlayerName.Praenomen = praenomen;
            RefreshContinueNavigation();
        }

        private void View_NomenChanged(object sender, string nomen)
        {
            creationData.PlayerName.Nomen = nomen;
            RefreshContinueNavigation();
        }

        /// <summary>
        /// No refresh here, because the third part does not affect whether continuing is allowed.
        /// </summary>
        private void View_CognomenChanged(object sender, string cognomen)
        {
            creationData.PlayerName.Cognomen = cognomen;
        }

        private void Navigator_ContinueRequested(object sender, EventArgs e)
        {
            // Passes null event args, so handlers must not read them.
            Accepted?.Invoke(this, null);
        }

        private void Navigator_CancelRequested(object sender, EventArgs e)
        {
            Canceled?.Invoke(this, null);
        }
    }
}
