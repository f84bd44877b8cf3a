/*
 * Turns the close click into a request by raising DestroyRequested. Removal happens only when
 * Destroy is called, which raises Closed first.
 */
using System;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using UnityEngine;

namespace Vellezo.Cent.Assets.Scripts.Common.UI
{
    public class CloseableGOFading : CloseableGO, IFadeoutDestroyable
    {
        public event EventHandler DestroyRequested;
        public event EventHandler Closed;

        public void Destroy()
        {
            Closed?.Invoke(this, null);
            // With a GameObject argument this calls Unity's static Destroy, not this method.
            Destroy(this.gameObject);
        }

        protected override void Close()
        {
            DestroyRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
