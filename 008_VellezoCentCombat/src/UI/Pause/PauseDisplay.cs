/*
 * Pause overlay that is visible exactly while combat is paused.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Pause
{
    public class PauseDisplay : MonoBehaviour
    {
        public void SetPause(bool paused)
        {
            gameObject.SetActive(paused);
        }
    }
}
