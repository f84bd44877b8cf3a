/*
 * Keeps a button non-interactive for the seconds held in a SharedFloat, counted from Start, then
 * enables it. Clicks are passed on through the Clicked event.
 */
using System;
using System.Collections;
using Vellezo.Cent.Common.General;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    public class DelayedButton : MonoBehaviour
    {
        [SerializeField]
        private Button btnDelayed;
        [SerializeField, Tooltip("How many seconds before the button is activated")]
        private SharedFloat availabilityDelay;

        public event EventHandler Clicked;

        private void Awake()
        {
            // Disabled in Awake so the button cannot be clicked before the delay coroutine begins
            // in Start.
            btnDelayed.interactable = false;
            btnDelayed.onClick.AddListener(OnClick);
        }

        private void Start()
        {
            StartCoroutine(ActivateClose());
        }

        private void OnClick()
        {
            Clicked?.Invoke(this, null);
        }

        private IEnumerator ActivateClose()
        {
            // WaitForSeconds uses scaled time, so while Time.timeScale is 0 the button stays
            // disabled.
            yield return new WaitForSeconds(availabilityDelay.Value);
            btnDelayed.interactable = true;
        }

        private void OnValidate()
        {

        }
    }
}
