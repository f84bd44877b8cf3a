/*
 * Connects a tutorial view to its page model: it shows the first page on construction, turns the
 * view's next and previous requests into model moves followed by a redraw, and forwards the view's
 * Closed event as its own.
 */
namespace Vellezo.Cent.Common.Tutorial
{
    using System;

    public class TutorialController
    {
        public event EventHandler Closed;

        private ITutorialView view = null;
        private TutorialModel model = null;

        public TutorialController(ITutorialView tutorialView, TutorialModel tutorialModel)
        {
            this.view = tutorialView;
            this.model = tutorialModel;

            // The first page, page count and navigation state are set before the handlers attach,
            // so the view already shows page 1 of TotalPages with correct buttons.
            this.view.DisplayPage(this.model.GetFirst());
            this.view.SetPage(this.model.CurrentPage, this.model.TotalPages);
            RefreshNav();

            this.view.NextPageRequested += View_NextPageRequested;
            this.view.PrevPageRequested += View_PrevPageRequested;
            this.view.Closed += View_Closed;
        }

        private void View_Closed(object sender, EventArgs e)
        {
            this.Closed?.Invoke(this, e);
        }

        private void View_NextPageRequested(object sender, EventArgs e)
        {
            ChangePage(this.model.GetNext());
        }

        private void View_PrevPageRequested(object sender, EventArgs e)
        {
            ChangePage(this.model.GetPrev());
        }

        /// <summary>
        /// The model has already moved when this runs, so CurrentPage is the new page number.
        /// </summary>
        private void ChangePage(TutorialPagePresentation newPage)
        {
            this.view.DisplayPage(newPage);
            this.view.SetPage(this.model.CurrentPage);
            RefreshNav();
        }

        /// <summary>
        /// Next is allowed while the content has a page after the current index, previous whenever
        /// the index is above 0.
        /// </summary>
        private void RefreshNav()
        {
            this.view.AllowNext(this.model.HasNext());
            this.view.AllowPrev(this.model.HasPrev());
        }
    }
}
