using Vellezo.Cent.Common.UI.Fading;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Credits.UI
{
    /// <summary>
    /// The credits screen: its texts are in the prefab; the close button asks for its destruction.
    /// </summary>
    public class CreditsView : MonoBehaviour, IFadeoutDestroyable
    {
        [SerializeField]
        private Button btnClose;

        public event EventHandler DestroyRequested;

        public void Destroy() => Destroy(gameObject);

        private void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        private void Close() => DestroyRequested?.Invoke(this, null);

        private void OnValidate()
        {
        }
    }
}
