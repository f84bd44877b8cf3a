/*
 * Load variant of the selection controller. It forwards the chosen save to the model and closes
 * the view once the model reports that loading has launched.
 */
using System;

namespace Vellezo.Cent.Persistence.Selection
{
    public class PersistenceSelectionControllerLoad : PersistenceSelectionController
    {
        private IPersistenceSelectionViewLoad view;
        private PersistenceSelectionModelLoad model;

        public PersistenceSelectionControllerLoad(IPersistenceSelectionViewLoad psView, PersistenceSelectionModelLoad psModel) : base(psView, psModel)
        {
            view = psView;
            model = psModel;

            view.LoadRequested += View_LoadRequested;
            model.LoadLaunched += Model_LoadLaunched;
        }

        private void View_LoadRequested(object sender, SaveInfo saveToLoad)
        {
            model.Load(saveToLoad);
        }

        /// <summary>
        /// The model raises LoadLaunched only after GamePersistence.Load returns, so the panel
        /// closes after the load call.
        /// </summary>
        private void Model_LoadLaunched(object sender, EventArgs e)
        {
            view.Close();
        }
    }
}
