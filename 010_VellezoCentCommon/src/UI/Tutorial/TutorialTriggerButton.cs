using System;
using UnityEngine;
using UnityEngine.UI;   //button
using Vellezo.Cent.Common.Tutorial;  //ITutorialTrigger

namespace Vellezo.Cent.Common.UI.Tutorial
{
    /// <summary>
    /// ITutorialTrigger implementation that requests the tutorial when its button is clicked
    /// </summary>
    [RequireComponent(typeof(Button))]
    [DisallowMultipleComponent]
    public class TutorialTriggerButton : MonoBehaviour, ITutorialTrigger
    {
        /// <summary>
        /// Fires when the tutorial is requested
        /// </summary>
        public event EventHandler TutorialRequested;

        private void Awake()
        {
            // RequireComponent guarantees the Button exists when Awake reads it.
            GetComponent<Button>().onClick.AddListener(OnTutorialRequest);
        }

        private void OnTutorialRequest()
        {
            TutorialRequested?.Invoke(this, null);
        }
    }
}
