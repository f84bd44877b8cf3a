/*
 * Options window holding a tab selector, a container for the open tab, and a close button. Each
 * Open method clears the container, instantiates a fresh copy of the matching tab prefab inside
 * it, and returns it as its interface so the caller can fill it and subscribe to it. Closing only
 * raises DestroyRequested; the GameObject is removed when a listener calls Destroy.
 */
using System;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Options;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Options
{
    public class OptionsMainView : MonoBehaviour, IOptionsMainView, IFadeoutDestroyable
    {
        [SerializeField]
        private OptionGroupSelector tabSelector;

        [SerializeField]
        [Tooltip("Contains the current tab of this view")]
        private ContainerTransform currentTabContainer;

        [Header("Tabs")]
        [SerializeField]
        private OptionsAudioView audioViewPrefab;
        [SerializeField]
        private OptionsVideoView videoViewPrefab;
        [SerializeField]
        private OptionsGameplayView gameplayViewPrefab;

        [Header("Controls")]
        [SerializeField]
        private Button btnClose;

        public event EventHandler DestroyRequested;

        /// <summary>
        /// Exposed as the interface, so callers choose which Open method to run from its selection
        /// events.
        /// </summary>
        public IOptionGroupSelector TabSelector { get { return tabSelector; } }

        public IOptionsAudioView OpenAudio()
        {
            return OpenTab(audioViewPrefab);
        }

        public IOptionsVideoView OpenVideo()
        {
            return OpenTab(videoViewPrefab);
        }

        public IOptionsGameplayView OpenGameplayCombat()
        {
            return OpenTab(gameplayViewPrefab);
        }

        public void Destroy()
        {
            Destroy(gameObject);
        }

        private void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        private void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        /// <summary>
        /// Generic, so Instantiate hands back the concrete type without a cast. For example,
        /// OpenAudio returns the new OptionsAudioView copy, not the prefab.
        /// </summary>
        private T OpenTab<T>(T tab)
            where T : MonoBehaviour
        {
            // Cleared before instantiating, so the new tab replaces what the container held
            // instead of stacking on it.
            currentTabContainer.ClearContainer();

            return Instantiate(tab, currentTabContainer.Transform);
        }

        private void OnValidate()
        {
        }
    }
}
