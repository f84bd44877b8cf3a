/*
 * Keeps VSync in PlayerPrefs under a configured key and applies it to QualitySettings. A missing
 * key defaults to 1, so VSync starts on.
 */
using UnityEngine;

namespace Vellezo.Cent.Options
{
    public class VSyncTracker : ScriptableObject
    {
        [SerializeField] private string vSyncOptionName;

        public void Init()
        {
            SetVSyncByPref();
        }

        public bool GetVSync()
        {
            return QualitySettings.vSyncCount > 0;
        }

        public void ChangeVSync(bool enabled)
        {
            // Stored as 1 or 0. Applying re-reads the saved value, so Init and later changes share
            // one path.
            int value = enabled ? 1 : 0;

            PlayerPrefs.SetInt(vSyncOptionName, value);
            SetVSyncByPref();
        }

        private void SetVSyncByPref()
        {
            QualitySettings.vSyncCount = PlayerPrefs.GetInt(vSyncOptionName, 1);
        }
    }
}
