/*
 * Holds the resolved text and optional visual prefab of one tutorial section.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    public class TutorialSectionPresentation
    {
        private string text;
        private TutorialVisual visualPrefab;

        public TutorialSectionPresentation(string text, TutorialVisual visualPrefab)
        {
            this.text = text;
            this.visualPrefab = visualPrefab;
        }

        /// <summary>
        /// Uses Unity's overloaded null check, so a missing or destroyed prefab counts as no
        /// visual.
        /// </summary>
        public bool HasVisualElement => this.visualPrefab != null;
        public TutorialVisual VisualPrefab => this.visualPrefab;
        public string Text => this.text;
    }
}
