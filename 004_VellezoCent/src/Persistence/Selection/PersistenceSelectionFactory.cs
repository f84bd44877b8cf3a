using System;
using Vellezo.Cent.UI.Persistence.Selection;
using UnityEngine;

namespace Vellezo.Cent.Persistence.Selection
{
    /// <summary>
    /// Creates all save/load panel related objects.<br/>
    /// Eases the calling of the save/load mechanic since much of the model and components is abstracted behind this class.<br/>
    /// Initializes the panel, the model and the bridging controller.<br/>
    /// It is important that this object be found through SceneMediator so that it 
    /// knows the game data used by the project which may be provided async.
    /// Relevant excerpt:
    /// SceneMediator.AddOrOverrideSpecial(sceneMediatorOperationSpecials.Where(so => so.name == "PersistenceSelectionFactory").First());
    /// </summary>
    public class PersistenceSelectionFactory : MonoBehaviour
    {
        /// <summary>
        /// Prefabs; every controller request instantiates a fresh copy of the panel.
        /// </summary>
        [Header("Views")]
        [SerializeField]
        private PersistenceSelectionViewSave viewSave;
        [SerializeField]
        private PersistenceSelectionViewLoad viewLoad;

        [Header("Settings")]
        [SerializeField]
        private SaveSerialConfiguration serialSettings;

        [Header("Misc.")]
        [SerializeField]
        private GamePersistence gamePersistence;

        /// <summary>
        /// Creates the controller that handles the save/load panel for saving.
        /// Also initializes the view and the model involved.<br/>
        /// </summary>
        /// <returns>The controller in charge of the save panel.</returns>
        public PersistenceSelectionControllerSave MakeControllerSave()
        {
            var view = Instantiate(viewSave);
            var model = MakeModelSave(null);

            return new PersistenceSelectionControllerSave(view, model);
        }

        /// <summary>
        /// Creates the controller that handles the save/load panel for saving.
        /// Also initializes the view and the model involved.<br/>
        /// </summary>
        /// <returns>The controller in charge of the save panel.</returns>
        public PersistenceSelectionController MakeControllerSave(Action afterSaveCallback)
        {
            // Each call creates its own view instance, so repeated calls stack separate panels.
            var view = Instantiate(viewSave);
            var model = MakeModelSave(afterSaveCallback);

            return new PersistenceSelectionControllerSave(view, model);
        }

        /// <summary>
        /// Creates the controller that handles the save/load panel for loading.
        /// Also initializes the view and the model involved.<br/>
        /// </summary>
        /// <returns>The controller in charge of the save panel.</returns>
        public PersistenceSelectionControllerLoad MakeControllerLoad()
        {
            var view = Instantiate(viewLoad);
            var model = new PersistenceSelectionModelLoad(gamePersistence);

            return new PersistenceSelectionControllerLoad(view, model);
        }

        private PersistenceSelectionModelSave MakeModelSave(System.Action afterSaveCallback)
        {
            var model = new PersistenceSelectionModelSave(gamePersistence, serialSettings);

            // Skipping null keeps the model's no-op default, so the model can always invoke its
            // callback without a null check.
            if (afterSaveCallback != null)
            {
                model.SetOnSaveCallback(afterSaveCallback);
            }

            return model;
        }

        private void OnValidate()
        {
        }
    }
}
