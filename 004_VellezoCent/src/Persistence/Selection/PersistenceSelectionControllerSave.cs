/*
 * Save variant of the selection controller. New and overwrite requests go to the model, and the
 * view closes when the model reports that the save is finished.
 */
using System;

namespace Vellezo.Cent.Persistence.Selection
{
    public class PersistenceSelectionControllerSave : PersistenceSelectionController
    {
        private IPersistenceSelectionViewSave view;
        private PersistenceSelectionModelSave model;

        public PersistenceSelectionControllerSave(IPersistenceSelectionViewSave psView, PersistenceSelectionModelSave psModel) : base(psView, psModel)
        {
            view = psView;
            model = psModel;

            view.NewSaveRequested += View_NewSaveRequested;
            view.OverwriteRequested += View_OverwriteRequested;
            model.SaveFinished += Model_SaveFinished;
        }

        private void View_NewSaveRequested(object sender, string chosenName)
        {
            model.Save(chosenName);
        }

        /// <summary>
        /// Tuple order is serial, newly chosen name, old name; the model erases the old-named file
        /// only when the two names differ.
        /// </summary>
        private void View_OverwriteRequested(object sender, (int, string, string) e)
        {
            model.OverwriteSave(e.Item1, e.Item2, e.Item3);
        }

        /// <summary>
        /// The model raises SaveFinished before its after-save callback, so the view closes before
        /// that callback runs.
        /// </summary>
        private void Model_SaveFinished(object sender, EventArgs e)
        {
            view.Close();
        }
    }
}
