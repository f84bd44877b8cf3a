/*
 * Extends the shared selection controller with loading: a load request from the view goes to the
 * model, which reads the chosen archived game and opens it for browsing.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Persistence.Selection;

namespace Vellezo.Cent.Persistence.ArchivedGames
{
    public class ArchivedGameSelectionController : PersistenceSelectionController
    {
        private IPersistenceSelectionViewLoad view;
        private ArchivedGameSelectionModel model;

        /// <summary>
        /// The base constructor runs first, so the list is already populated and deletion wired
        /// before LoadRequested is subscribed.
        /// </summary>
        public ArchivedGameSelectionController(IPersistenceSelectionViewLoad view, ArchivedGameSelectionModel model) : base(view, model)
        {
            this.view = view;
            this.model = model;

            this.view.LoadRequested += View_LoadRequested;
        }


        private void View_LoadRequested(object sender, SaveInfo archivedGameToLoad)
        {
            model.Load(archivedGameToLoad);
        }
    }
}
