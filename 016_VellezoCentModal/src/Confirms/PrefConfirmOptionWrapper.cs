using UnityEngine;

namespace Vellezo.Cent.Modal.Confirms
{
    /// <summary>
    /// Reads and writes the stop options in PlayerPrefs as OptionOnOff does: 1 when the option is
    /// on, that is, when the confirm is stopped.
    /// </summary>
    public class PrefConfirmOptionWrapper : IConfirmOptionWrapper
    {
        public void EnableConfirm(string stopOptionName)
        {
            PlayerPrefs.SetInt(stopOptionName, 0);
        }

        public void StopConfirm(string stopOptionName)
        {
            PlayerPrefs.SetInt(stopOptionName, 1);
        }

        public bool IsConfirmStopped(string stopOptionName)
        {
            return !IsNullOptionName(stopOptionName) && PlayerPrefs.GetInt(stopOptionName, 0) != 0;
        }

        public bool IsNullOptionName(string stopOptionName)
        {
            return string.IsNullOrEmpty(stopOptionName);
        }
    }
}
