/*
 * Turns two buttons, one per side, into a single DetailsOpened event. Each click instantiates a
 * fresh details view from the prefab and raises the event with the side flag and that view.
 * Building the model and controller is left to subscribers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Battalions.Details.UI
{
    class BattalionDetailsLauncher : MonoBehaviour
    {

        [SerializeField]
        Button btnLaunchPlayer = default;
        [SerializeField]
        Button btnLaunchEnemy = default;

        [SerializeField]
        BattalionDetailsView detailsViewPrefab = default;

        public event EventHandler<BattalionDetailsOpenedEventArgs> DetailsOpened;

        private void Awake()
        {
            // Each lambda captures its own side flag. The listeners are added in Awake, so they
            // are in place before any click.
            btnLaunchPlayer.onClick.AddListener(() => OnDetailsOpened(true));
            btnLaunchEnemy.onClick.AddListener(() => OnDetailsOpened(false));
        }

        /// <summary>
        /// Enables or disables both buttons together; views that are already open are not affected.
        /// </summary>
        public void AllowInteraction(bool isInteractable)
        {
            btnLaunchPlayer.interactable = isInteractable;
            btnLaunchEnemy.interactable = isInteractable;
        }

        private void OnDetailsOpened(bool isPlayer)
        {
            // The view is instantiated before subscribers run, so they receive a live instance to
            // fill. This happens on every click, whether or not anyone is subscribed.
            BattalionDetailsView view = Instantiate(detailsViewPrefab);
            DetailsOpened?.Invoke(this, new BattalionDetailsOpenedEventArgs(isPlayer, view));
        }
    }
}
