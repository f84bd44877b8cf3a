/*
 * After Start, waits the seconds held in a SharedFloat and then activates the input field so it
 * takes keyboard input.
 */
using System.Collections;
using Vellezo.Cent.Common.General;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    public class DelayedInputAutofocus : MonoBehaviour
    {
        [SerializeField]
        private TMP_InputField inputField;
        [SerializeField]
        private SharedFloat delay;

        private void Start()
        {
            StartCoroutine(DelayedFocus());
        }

        private IEnumerator DelayedFocus()
        {
            // Scaled time: the wait does not advance while Time.timeScale is 0.
            yield return new WaitForSeconds(delay.Value);
            inputField.ActivateInputField();
        }
        
        private void OnValidate()
        {

        }
    }
}
