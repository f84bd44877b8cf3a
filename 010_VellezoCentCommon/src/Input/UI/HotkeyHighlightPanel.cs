/*
 * Small UI panel that shows a hotkey symbol in a text field. Remove destroys its GameObject, and
 * IsAlive lets holders check whether that destruction has happened.
 */
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.Input.UI
{
    public class HotkeyHighlightPanel : MonoBehaviour, IHotkeyHighlightPanel
    {
        public bool IsAlive { get { return !destroyed; } }


        public void PublishHotkey(string hotkeySymbol)
        {
            this.txtHotkeyDescription.SetText(hotkeySymbol);
        }


        public void Remove()
        {
            Destroy(this.gameObject);
        }


        private void OnDestroy()
        {
            // Destroy takes effect at the end of the frame, so IsAlive stays true after Remove
            // until OnDestroy actually runs.
            destroyed = true;
        }


        private void OnValidate()
        {
        }


        #pragma warning disable 649
        [SerializeField] private TMP_Text txtHotkeyDescription;
        private bool destroyed;
    }
}
