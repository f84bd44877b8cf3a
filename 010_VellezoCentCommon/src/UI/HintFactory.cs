using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.UnityExtentions;
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Factory for the <see cref="Hint"/> informative text
    /// with support for user settings and first-time text
    /// </summary>
    public class HintFactory : MonoBehaviour
    {
        [SerializeField] private RandomTextSelector hintTextAvailable;
        [SerializeField] private Hint hintPrefab;
        [SerializeField] private ContainerTransform hintContainer;

        [SerializeField, Tooltip("The option determining whether " +
            "the hints from this factory should be shown to the user or disabled")]
        private OptionOnOff optionShowHint;
        [SerializeField, Tooltip("Name of the Player Preference indicating whether the first Hint has been displayed")]
        private string prefFirstHint;

        private void OnEnable()
        {
            StartCoroutine(DelayedInstantiate());
        }

        private IEnumerator DelayedInstantiate()
        {
            // Waiting one frame lets other objects finish enabling before the container is cleared
            // and filled.
            yield return null;

            // Clearing first ensures that enabling the object again never stacks a second hint.
            hintContainer.ClearContainer();
            if (optionShowHint.IsEnabled())
            {
                string txt = HasShownFirstHint() ? hintTextAvailable.GetRandomText() : hintTextAvailable.GetFirstText();
                Instantiate(hintPrefab, hintContainer.Transform).SetText(txt);
            }
        }

        /// <summary>
        /// Indicates whether the first Hint has been shown to the user at least once
        /// </summary>
        /// <returns><c>True</c>: if first Hint is shown; <c>False</c>: otherwise</returns>
        private bool HasShownFirstHint()
        {
            // The key is written at this first check, so the first text is shown once, and later
            // enables pick random texts.
            if (!PlayerPrefs.HasKey(prefFirstHint))
            {
                PlayerPrefs.SetInt(prefFirstHint, 1);
                return false;
            }

            // A stored zero counts as not shown, so the first text is shown again, and the key is
            // never changed here.
            return PlayerPrefs.GetInt(prefFirstHint) != 0;
        }

        private void OnValidate()
        {
        }
    }
}
