/*
 * Fades to a target alpha, shows or hides over time as enumerators, or jumps to hidden or visible
 * instantly; raises Hidden.
 */
using System;
using System.Collections;

namespace Vellezo.Cent.Common.UI.Fading
{
    public interface IFader
    {
        event EventHandler Hidden;

        IEnumerator Fade(float finalAlpha);
        IEnumerator Show();
        IEnumerator Hide();
        void InstantHide();
        void InstantFullyVisible();
    }
}
