/*
 * In-game overlay menu that turns button clicks into continue, save, quick-save, load and exit
 * requests for listeners. SetPermissions shows or hides load and both save buttons. Closing only
 * raises DestroyRequested, and the GameObject is removed when a listener calls Destroy. Exit goes
 * through a modal confirm built by the serialized factory, unless that confirm has been stopped;
 * in that case ExitRequested fires at once. Quick save raises its request and then asks to close,
 * while save and load leave the overlay open.
 */
using System;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Menus.Overlay;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Options;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Menus.Overlay
{
    public class MenuOverlayView : MonoBehaviour, IFadeoutDestroyable, IMenuOverlayView
    {
        [SerializeField]
        private Button btnContinue;
        [SerializeField]
        private Button btnSaveQuick;
        [SerializeField]
        private Button btnSave;
        [SerializeField]
        private Button btnLoad;
        [SerializeField]
        private Button btnExit;

        [Header("Sub Views")]
        [SerializeField]
        private Vellezo.Cent.UI.Options.SubViewOpenerOptions openerOptions;

        [Header("Confirms")]
        [SerializeField]
        private ConfirmData exitConfirmData;
        [Space]
        [SerializeField]
        private ModalConfirmFactory confirmFactory;

        public event EventHandler DestroyRequested;
        public event EventHandler SaveRequested;
        public event EventHandler SaveQuickRequested;
        public event EventHandler LoadRequested;
        public event EventHandler ExitRequested;

        public ISubViewOpenerOptions OpenerOptions { get { return openerOptions; } }

        /// <summary>
        /// Both save buttons share the AllowSave flag. For example, AllowLoad true with AllowSave
        /// false leaves continue, load and exit visible.
        /// </summary>
        public void SetPermissions(OverlayPermissionSet permissions)
        {
            btnLoad.gameObject.SetActive(permissions.AllowLoad);
            btnSave.gameObject.SetActive(permissions.AllowSave);
            btnSaveQuick.gameObject.SetActive(permissions.AllowSave);
        }

        private void Awake()
        {
            // Continue only asks for the overlay to close; nothing is saved or resumed here.
            this.btnContinue.onClick.AddListener(Close);
            this.btnSave.onClick.AddListener(OnSave);
            this.btnSaveQuick.onClick.AddListener(OnSaveQuick);
            this.btnLoad.onClick.AddListener(OnLoad);
            this.btnExit.onClick.AddListener(ConfirmExit);
        }

        private void OnSave()
        {
            SaveRequested?.Invoke(this, null);
        }

        private void OnSaveQuick()
        {
            // The request is raised before Close, so listeners handle the quick save while the
            // overlay still exists.
            SaveQuickRequested?.Invoke(this, null);
            Close();
        }

        private void OnLoad()
        {
            LoadRequested?.Invoke(this, null);
        }

        private void OnExit()
        {
            ExitRequested?.Invoke(this, null);
        }

        private void ConfirmExit()
        {
            // When the exit confirm is stopped, exit proceeds with no dialog; otherwise pressing
            // OK in the modal runs the same OnExit path.
            if (confirmFactory.IsConfirmStopped(exitConfirmData))
            {
                OnExit();
            }
            else
            {
                var confirmInit = new ConfirmInitializer(exitConfirmData)
                {
                    OkAction = () => OnExit()
                };                

                confirmFactory.MakeModalConfirm(confirmInit);

            }
        }

        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        public void Destroy()
        {
            // Called by whoever handles DestroyRequested; it destroys the whole GameObject, not
            // just this component.
            Destroy(gameObject);
        }

        private void OnValidate()
        {
        }
    }
}
