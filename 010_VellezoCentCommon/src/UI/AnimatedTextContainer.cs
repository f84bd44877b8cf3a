/*
 * Stores the requested text and fires the animator's Launch trigger instead of writing the label
 * directly. The label only receives the stored text when RefreshTextToCurrent runs. Integer values
 * take the same path after ReadableValue formats them.
 */
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    public class AnimatedTextContainer : MonoBehaviour
    {
        private static int launchHash = Animator.StringToHash("Launch");

        [SerializeField]
        private TMP_Text txtContent;
        [SerializeField]
        private Animator animator;
        [SerializeField, Tooltip("Skip the animation if the new text is the same as the previous one")]
        private bool ignoreWhenEqual;

        private string currentText;

        public void ChangeText(string newText)
        {
            // currentText starts as null, so with ignoreWhenEqual set a first call with null is
            // skipped. Any other first call always proceeds.
            if(ignoreWhenEqual && currentText == newText)
            {
                return;
            }

            currentText = newText;
            animator.SetTrigger(launchHash);
        }

        public void ChangeText(int newValue)
        {
            ChangeText(ReadableValue.NumberToString(newValue));
        }

        private void RefreshTextToCurrent()
        {
            txtContent.text = currentText;
        }

        private void OnValidate()
        {

        }
    }
}
