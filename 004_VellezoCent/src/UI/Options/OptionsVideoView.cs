/*
 * Video options tab with fullscreen and vsync flag controls. The Display methods set each control
 * without notification, so loading stored values raises nothing. A user change becomes
 * FullScreenChanged or VSyncChanged, carrying the control's IsOn state at that moment.
 */
using System;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Options;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Options
{
    public class OptionsVideoView : MonoBehaviour, IOptionsVideoView
    {
        [SerializeField]
        private FlagControl fcFullScreen;
        [SerializeField]
        private FlagControl fcVSync;

        public event EventHandler<bool> FullScreenChanged;
        public event EventHandler<bool> VSyncChanged;

        public void FullScreenDisplay(bool enabled)
        {
            fcFullScreen.SetWithoutNotify(enabled);
        }

        public void VSyncDisplay(bool enabled)
        {
            fcVSync.SetWithoutNotify(enabled);
        }

        private void Awake()
        {
            fcFullScreen.Changed += FcFullScreen_Changed;
            fcVSync.Changed += FcVSync_Changed;
        }

        private void FcFullScreen_Changed(object sender, EventArgs e)
        {
            // The value comes from the field, because the control's event args carry none.
            FullScreenChanged?.Invoke(this, fcFullScreen.IsOn);
        }

        private void FcVSync_Changed(object sender, EventArgs e)
        {
            VSyncChanged?.Invoke(this, fcVSync.IsOn);
        }
        private void OnValidate()
        {
        }
    }
}
