/*
 * Clears MainCharactersStorage a set number of frames after DelayedClear is called, using a
 * coroutine on this MonoBehaviour.
 */
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Storage
{
    public class DelayedMainCharactersClearer : MonoBehaviour
    {
        [SerializeField] private MainCharactersStorage mainCharactersStorage;
        [SerializeField] private int framesToWait;

        public void DelayedClear()
        {
            StartCoroutine(PerformClear());
        }

        private IEnumerator PerformClear()
        {
            // Each yield return null waits one frame. If framesToWait is zero or less, nothing
            // yields and the clear runs before DelayedClear returns.
            for (int i = 0; i < framesToWait; i++)
            {
                yield return null;
            }
            mainCharactersStorage.ClearMainChars();
        }

        private void OnValidate()
        {
        }
    }
}
