/*
 * Fades a highlight in when a fighter's pre-round phase starts and out when it finishes, running
 * each fade as a coroutine on this component.
 */
using Vellezo.Cent.Common.UI.Fading;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
    public class PreRoundHighlighter : MonoBehaviour
    {
        [SerializeField, Tooltip("Use to highlight the fighter when his PreRound phase starts")] private PlainFader fader = null;

        public void Highlight()
        {
            StartCoroutine(fader.Show());
        }

        public void StopHighlighting()
        {
            StartCoroutine(fader.Hide());
        }

        private void OnValidate()
        {
        }
    }
}
