/*
 * An object that raises DestroyRequested and offers a Destroy method.
 */
using System;

namespace Vellezo.Cent.Common.UI.Fading
{
    public interface IFadeoutDestroyable
    {
        event EventHandler DestroyRequested;

        void Destroy();
    }
}
