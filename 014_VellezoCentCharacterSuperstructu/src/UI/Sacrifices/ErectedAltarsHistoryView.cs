/*
 * Read-only window that lists previously built altars by handing the collection to its
 * ErectedAltarsContainer. The close button only raises DestroyRequested; the GameObject is removed
 * only through the public Destroy.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices
{
    /// <summary>
    ///     View which displays the list of previously built Altars.
    /// </summary>
    public class ErectedAltarsHistoryView : MonoBehaviour, IFadeoutDestroyable, IErectedAltarsHistoryView
    {
        [SerializeField]
        private ErectedAltarsContainer altarsContainer;
        [SerializeField]
        private Button btnClose;

        public event EventHandler DestroyRequested;

        public void LoadAltars(IReadOnlyCollection<ErectedAltar> altars)
        {
            this.altarsContainer.DisplayAltars(altars);
        }

        /// <summary>
        /// Wraps Object.Destroy on the whole GameObject, so this component and its children go
        /// together at the end of the current frame.
        /// </summary>
        public void Destroy()
        {
            Destroy(gameObject);
        }

        private void Awake()
        {
            this.btnClose.onClick.AddListener(Close);
        }

        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {

        }
    }
}
