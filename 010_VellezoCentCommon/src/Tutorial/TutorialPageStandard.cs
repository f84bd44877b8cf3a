/*
 * Standard page that turns its serialized sections into section presentations in array order.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using System.Collections.Generic;
    using UnityEngine;

    [CreateAssetMenu(fileName = "Tutorial Page", menuName = "Vellezo/Tutorial/Page Standard")]
    public class TutorialPageStandard : TutorialPage
    {
        [SerializeField]
        [Tooltip("The sections composing this page, in due order")]
        private TutorialSection[] sections = null;

        /// <summary>
        /// Builds a new list on each call and reads each section's Text then, so the localized text
        /// is taken when the page is requested.
        /// </summary>
        public override TutorialPagePresentation GetPresentation()
        {
            var presentations = new List<TutorialSectionPresentation>();
            foreach (var section in this.sections)
            {
                presentations.Add(new TutorialSectionPresentation(section.Text, section.VisualPrefab));
            }

            return new TutorialPagePresentation(presentations);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
