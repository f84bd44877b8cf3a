/*
 * Tracks the zero-based current page index over a TutorialContent and returns page presentations
 * as it moves. Moves are not bounded here: the controller enables navigation from HasNext and
 * HasPrev, and an index past the content gets the content's placeholder page.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    public class TutorialModel
    {
        private TutorialContent content = null;
        private int currentIndex;

        public TutorialModel(TutorialContent content)
        {
            this.content = content;
            ResetIndex();
        }

        /// <summary>
        /// One-based for display: index 0 is page 1.
        /// </summary>
        public int CurrentPage => this.currentIndex + 1;
        public int TotalPages => this.content.TotalPages;

        public TutorialPagePresentation GetFirst()
        {
            ResetIndex();
            return this.content.GetByIndex(this.currentIndex);
        }

        public TutorialPagePresentation GetNext()
        {
            // Increments before reading, so from index 0 this returns the page at index 1.
            return this.content.GetByIndex(++this.currentIndex);
        }

        public TutorialPagePresentation GetPrev()
        {
            return this.content.GetByIndex(--this.currentIndex);
        }

        public TutorialPagePresentation GetByIndex(int index)
        {
            this.currentIndex = index;
            return this.content.GetByIndex(this.currentIndex);
        }

        public bool HasNext()
        {
            int nextIndex = this.currentIndex + 1;
            return this.content.HasPage(nextIndex);
        }

        public bool HasPrev()
        {
            return this.currentIndex > 0;
        }

        private void ResetIndex()
        {
            this.currentIndex = 0;
        }
    }
}
