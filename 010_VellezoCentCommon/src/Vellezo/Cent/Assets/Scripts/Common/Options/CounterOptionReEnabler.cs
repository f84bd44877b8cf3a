/*
 * At Start, if the option is off, reads a PlayerPrefs counter. When the counter equals one of
 * reEnableValues, it re-enables the option. It then increments and saves the counter, and once the
 * counter passes the largest value it no longer changes.
 */
using System.Linq;
using Vellezo.Cent.Common.Options;
using UnityEngine;

namespace Vellezo.Cent.Assets.Scripts.Common.Options
{
    public class CounterOptionReEnabler : MonoBehaviour
    {
        [SerializeField, Tooltip("Key string used to identify the PlayerPref that contains the counter")]
        private string counterPrefKeyName;

        [SerializeField, Tooltip("The option is re-enabled when the counter reaches these value")]
        private int[] reEnableValues;

        [SerializeField]
        private OptionOnOff optionToReEnable;

        private void Start()
        {
            // While the option is on, the counter does not advance.
            if (optionToReEnable.IsEnabled())
            {
                return;
            }

            // A missing key counts as 1.
            int currentCounter = PlayerPrefs.GetInt(counterPrefKeyName, 1);
            if (reEnableValues.Contains(currentCounter))
            {
                optionToReEnable.Enable();
            }
            else if (currentCounter > reEnableValues.Max())
            {
                return;
            }


            PlayerPrefs.SetInt(counterPrefKeyName, ++currentCounter);
        }

        private void OnValidate()
        {

        }
    }
}
