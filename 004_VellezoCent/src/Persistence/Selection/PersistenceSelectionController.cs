using System;

namespace Vellezo.Cent.Persistence.Selection
{
    /// <summary>
    /// Controls the communication between a save/load panel and its model.<br/>
    /// Graph: <br/>
    /// Popop of the mechanic triggers the factory creating the mechanic.<br/>
    /// The controller organizes the connection between a panel and its model.
    /// </summary>
    public abstract class PersistenceSelectionController
    {
        /// <summary>
        /// Kept as the base interfaces; subclasses keep their own typed references to the same
        /// objects.
        /// </summary>
        private IPersistenceSelectionView view;
        private IPersistenceSelectionModel model;

        protected PersistenceSelectionController(IPersistenceSelectionView psView, IPersistenceSelectionModel psModel)
        {
            view = psView;
            model = psModel;

            // Handlers are never unsubscribed, so the view and model keep this controller
            // reachable for as long as they live.
            psView.DeleteRequested += View_DeleteRequested;
            psModel.SaveDeleted += Model_SaveDeleted;

            // Runs during base construction, before any subclass constructor body, so it must rely
            // only on state the model filled in its own constructor.
            PopulateView();
        }

        private void View_DeleteRequested(object sender, SaveInfo saveInfo)
        {
            model.Delete(saveInfo.Serial, saveInfo.Name);
        }

        /// <summary>
        /// The list is reread from storage rather than patched, so it matches whatever the erase
        /// actually left behind.
        /// </summary>
        private void Model_SaveDeleted(object sender, EventArgs e)
        {
            model.RefreshSaveInfo();
            PopulateView();
        }

        private void PopulateView()
        {
            view.Populate(model.GetSaveInfos);
        }
    }
}
