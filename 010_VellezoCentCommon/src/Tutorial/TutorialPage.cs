/*
 * Base asset for a tutorial page; subclasses build the page's presentation on demand, and
 * MakeSectionPresentation wraps a text and an optional visual prefab into one section.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using Vellezo.Cent.Localization;
    using UnityEngine;

    public abstract class TutorialPage : ScriptableObject
    {
        public abstract TutorialPagePresentation GetPresentation();

        protected TutorialSectionPresentation MakeSectionPresentation(string text, TutorialVisual visualPrefab)
        {
            var sectionPresentation = new TutorialSectionPresentation(text, visualPrefab);
            return sectionPresentation;
        }

        protected virtual void OnValidate()
        {
        }
    }
}
