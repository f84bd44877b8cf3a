/*
 * Tab selector for option groups. Each of three toggles reports its changes to one shared handler,
 * and the toggle that is on decides which of three selection events fires. OnInitialOpening reruns
 * that check, so the tab already on when the window opens announces itself.
 */
using System;
using Vellezo.Cent.Options;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Options
{
    public class OptionGroupSelector : MonoBehaviour, IOptionGroupSelector
    {
        [SerializeField]
        private Toggle tglAudio;
        [SerializeField]
        private Toggle tglVideo;
        [SerializeField]
        private Toggle tglCombat;

        public event EventHandler AudioSelected;
        public event EventHandler VideoSelected;
        public event EventHandler CombatSelected;

        public void OnInitialOpening()
        {
            OnTabSelected(true);
        }

        private void Awake()
        {
            void AddToggleListener(Toggle toggle)
            {
                // The same handler serves every toggle and is not told which one changed, so it
                // reads each toggle's isOn state.
                toggle.onValueChanged.AddListener(isActive => OnTabSelected(isActive));
            }

            AddToggleListener(tglAudio);
            AddToggleListener(tglVideo);
            AddToggleListener(tglCombat);
        }

        private void OnTabSelected(bool isActive)
        {
            // Changes to off are ignored, so only a toggle turning on triggers an event. If
            // several are on, audio wins over video and video over combat.
            if (!isActive) return;

            if (tglAudio.isOn) AudioSelected?.Invoke(this, null);
            else if (tglVideo.isOn) VideoSelected?.Invoke(this, null);
            else if (tglCombat.isOn) CombatSelected?.Invoke(this, null);
        }

        private void OnValidate()
        {
        }
    }
}
