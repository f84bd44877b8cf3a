/*
 * Read-only view of one tutorial page as its ordered section presentations; it keeps the
 * collection it is given rather than copying it.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using System.Collections.Generic;

    public class TutorialPagePresentation
    {
        private IReadOnlyCollection<TutorialSectionPresentation> sectionPresentations;

        public TutorialPagePresentation(IReadOnlyCollection<TutorialSectionPresentation> sectionPresentations)
        {
            this.sectionPresentations = sectionPresentations;
        }

        public IReadOnlyCollection<TutorialSectionPresentation> SectionPresentations => this.sectionPresentations;
    }
}
