/*
 * Writes a quicksave through GamePersistence.
 */
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Persistence
{
    public class QuickSaveHandler : MonoBehaviour
    {
        [SerializeField]
        [Tooltip("The name used for quick saves")]
        private string saveName;

        [Space]
        [SerializeField]
        private SaveSerialConfiguration saveSerialSettings;

        [SerializeField]
        private GamePersistence gamePersistence;

        public void Save()
        {
            // Serial and name are both fixed, so every quicksave targets the same serial and file
            // name.
            gamePersistence.Save(saveSerialSettings.RestrictedSerials.Quicksave, saveName);
        }

        private void OnValidate()
        {
        }
    }
}
