/*
 * Asset for one tutorial block: a localizable text read through GetLocalizedText on every access,
 * and a visual prefab that is null when the block has only text.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using Vellezo.Cent.Localization;
    using UnityEngine;

    [CreateAssetMenu(fileName = "Tutorial Section", menuName = "Vellezo/Tutorial/Section")]
    public class TutorialSection : ScriptableObject
    {
        [SerializeField]
        private LocalizableText text = null;
        [SerializeField]
        [Tooltip("The prefab of the non-text element of this tutorial block. Null if there is none.")]
        private TutorialVisual visualPrefab = null;

        public string Text => this.text.GetLocalizedText();
        public TutorialVisual VisualPrefab => this.visualPrefab;

        private void OnValidate()
        {
        }
    }
}
