/*
 * Main menu view that turns clicks on four buttons into parameterless events for listeners. It
 * also exposes its serialized options and credits sub-view openers through their interfaces. Awake
 * wires each button once. The view keeps no state and decides nothing, so clicks only have effect
 * if something subscribes to the events.
 */
using System;
using Vellezo.Cent.Credits.UI;
using Vellezo.Cent.Menus;
using Vellezo.Cent.UI.Options;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Menus
{
    public class MainMenuView : MonoBehaviour, IMainMenuView
    {
        [SerializeField]
        private Button btnNewGame;
        [SerializeField]
        private Button btnLoad;
        [SerializeField]
        private Button btnArchive;
        [SerializeField]
        private Button btnQuit;

        [Header("Sub Views")]
        [SerializeField]
        private SubViewOpenerOptions openerOptions;
        [SerializeField]
        private SubViewOpenerCredits openerCredits;

        public event EventHandler NewGameRequested;
        public event EventHandler LoadGameRequested;
        public event EventHandler ArchiveSelectionRequested;
        public event EventHandler QuitRequested;

        /// <summary>
        /// Returned as the interface type, so a listener can open options without depending on the
        /// concrete serialized component.
        /// </summary>
        public Vellezo.Cent.Options.ISubViewOpenerOptions OpenerOptions { get { return openerOptions; } }

        public Vellezo.Cent.Credits.ISubViewOpenerCredits OpenerCredits { get { return openerCredits; } }

        private void Awake()
        {
            // Wired in Awake, so every button must be assigned in the Inspector before the object
            // wakes; an unassigned one throws here.
            btnNewGame.onClick.AddListener(OnNewGame);
            btnLoad.onClick.AddListener(OnLoadGame);
            btnArchive.onClick.AddListener(OnArchive);
            btnQuit.onClick.AddListener(OnQuit);
        }

        private void OnNewGame()
        {
            // A click with no subscribers does nothing, and the args passed are null rather than
            // EventArgs.Empty.
            NewGameRequested?.Invoke(this, null);
        }

        private void OnLoadGame()
        {
            LoadGameRequested?.Invoke(this, null);
        }

        private void OnArchive()
        {
            ArchiveSelectionRequested?.Invoke(this, null);
        }

        private void OnQuit()
        {
            QuitRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {
        }
    }
}
