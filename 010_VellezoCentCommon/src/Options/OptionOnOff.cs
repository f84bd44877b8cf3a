/*
 * Stores an on/off option in PlayerPrefs as an int under the option name's id, with 1 for on and 0
 * for off. The first time the key is missing, IsEnabled writes the startAsEnabled default and then
 * reads it back, so every later read sees the stored value.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Options
{
    [CreateAssetMenu(fileName = "Option OnOff", menuName = "Vellezo/Options/Option OnOff")]
    public class OptionOnOff : ScriptableObject, IOptionOnOff
    {
        [SerializeField]
        private OptionName optionName;
        [SerializeField]
        private bool startAsEnabled;

        public bool IsEnabled()
        {
            if (!PlayerPrefs.HasKey(optionName.Id))
            {
                if (startAsEnabled)
                {
                    Enable();
                }
                else
                {
                    Disable();
                }
            }
            // Any nonzero stored int counts as enabled, so a 2 written elsewhere under this key
            // reads as on.
            return PlayerPrefs.GetInt(optionName.Id) != 0;
        }

        public void Disable()
        {
            // No PlayerPrefs.Save call is made here; writing to disk is left to PlayerPrefs.
            PlayerPrefs.SetInt(optionName.Id, 0);
        }

        public void Enable()
        {
            PlayerPrefs.SetInt(optionName.Id, 1);
        }

        public void SetEnable(bool enable)
        {
            if (enable)
            {
                Enable();
            }
            else
            {
                Disable();
            }
        }

        private void OnValidate()
        {
        }
    }
}
