using System;
using UnityEngine;
using UnityEngine.UI; //button

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Base ISubViewOpener behavior
    /// </summary>
    public abstract class SubViewOpener : MonoBehaviour, General.ISubViewOpener
    {
        /// <summary>
        /// Fires when the subview must be opened
        /// </summary>
        public event EventHandler OpenRequested;

        /// <summary>
        /// Sets the operability of the opener
        /// </summary>
        /// <param name="operable">The flag that sets the operability</param>
        public void SetOperable(bool operable)
        {
            btnOpener.interactable = operable;
        }

        /// <summary>
        /// Sets the opener as active or inactive
        /// </summary>
        /// <param name="visible">The flag that sets the activeness</param>
        public void SetActive(bool visible)
        {
            // Activates the button's GameObject, which may differ from this component's own
            // GameObject.
            btnOpener.gameObject.SetActive(visible);
        }

        [SerializeField]
        private Button btnOpener;

        /// <summary>
        /// Virtual so subclasses can extend Awake; an override must call the base or the button
        /// never raises OpenRequested.
        /// </summary>
        protected virtual void Awake()
        {
            btnOpener.onClick.AddListener(OnOpenRequest);
        }

        private void OnOpenRequest()
        {
            OpenRequested?.Invoke(this, null);
        }

        #region Editor Functions

        protected virtual void OnValidate()
        {
            this.CheckNull(btnOpener);
        }

        #endregion

    }
}
