/*
 * Writes rotating auto saves and a single battle auto save through GamePersistence. The next
 * rotation slot is kept in PlayerPrefs under a configurable key, so it survives restarts.
 */
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Persistence
{
    public class AutoSaveHandler : MonoBehaviour
    {
        [SerializeField]
        private string saveName;

        [SerializeField]
        private string saveNameBattle;

        [Space]
        [SerializeField]
        [Tooltip("Key string used to identify the PlayerPref that contains the next auto save slot")]
        private string autoSavePrefKeyName;

        [Space]
        [SerializeField]
        private SaveSerialConfiguration saveSerialSettings;

        [SerializeField]
        private GamePersistence gamePersistence;
        public void Save()
        {
            var slot = PlayerPrefs.GetInt(autoSavePrefKeyName, 0);
            var serial = saveSerialSettings.RestrictedSerials.AutoSaveByIndex(slot);

            // The stored slot advances before the name is built. The name then uses the new value,
            // or the slot count when it wrapped to 0, which gives the 1-based number of the slot
            // just written. For example, with 3 slots and a stored 2, it writes serial
            // autoSave[2], names it with 3 and stores 0.
            slot = (slot + 1) % saveSerialSettings.RestrictedSerials.AutoSaveSlots;
            PlayerPrefs.SetInt(autoSavePrefKeyName, slot);

            var currentSlot = slot > 0 ? ReadableValue.NumberToString(slot, false)
                : ReadableValue.NumberToString(saveSerialSettings.RestrictedSerials.AutoSaveSlots, false);

            gamePersistence.Save(serial, $"{saveName}-{currentSlot}");
        }
        public void SaveBattle()
        {
            var serial = saveSerialSettings.RestrictedSerials.BattleAutoSave;
            gamePersistence.Save(serial, saveNameBattle);
        }

        private void OnValidate()
        {
        }
    }
}
