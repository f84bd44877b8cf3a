/*
 * Opens the archived game selection panel whenever the invoker requests a load. Each request
 * instantiates a new view from the prefab, builds a model over the shared persistence component
 * and browsing factory, and then ties both together through a new controller.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Persistence.Selection;
using Vellezo.Cent.UI.Persistence.Selection;
using UnityEngine;

namespace Vellezo.Cent.Persistence.ArchivedGames
{
    public class ArchivedGameSelectionFactory : MonoBehaviour
    {
        [SerializeField]
        private PersistenceSelectionViewLoad viewPrefab;

        [Space]
        [SerializeField]
        private ArchivedGameInvoker archivedGameInvoker;

        [SerializeField]
        private ArchivedGamePersistence archivedGamePersistence;

        [SerializeField]
        private ArchivedGameBrowsingFactory browsingFactory;


        /// <summary>
        /// Subscribed in Awake and removed in OnDestroy, so handlers are not left behind across
        /// instances.
        /// </summary>
        private void Awake()
        {
            archivedGameInvoker.LoadRequested += ArchivedGameInvoker_LoadRequested;
        }

        private void OnDestroy()
        {
            //This object may be destroyed and recreated at random, so the behaviour needs to untie the references.
            archivedGameInvoker.LoadRequested -= ArchivedGameInvoker_LoadRequested;
        }

        private void ArchivedGameInvoker_LoadRequested(object sender, EventArgs e)
        {
            var view = Instantiate(viewPrefab);
            // The model reads the save list in its own constructor, before the controller below
            // populates the view.
            var model = new ArchivedGameSelectionModel(archivedGamePersistence, browsingFactory);

            // The controller is discarded; it stays reachable only through the handlers it
            // attaches to the view and the model.
            _ = new ArchivedGameSelectionController(view, model);
        }

        private void OnValidate()
        {
        }
    }
}
