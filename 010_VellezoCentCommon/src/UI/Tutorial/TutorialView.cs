using System;
using System.Collections.Generic;   //IEnumerable
using UnityEngine;
using UnityEngine.UI;   //button
using Vellezo.Cent.Common.Tutorial;  //TutorialPagePresentation
using Vellezo.Cent.Common.UnityExtentions;   //ContainerTransform
using Vellezo.Cent.Common.UI.Fading;   //IFadeoutDestroyable;

namespace Vellezo.Cent.Common.UI.Tutorial
{
    /// <summary>
    /// Base behavior of a view that shows tutorials
    /// </summary>
    public class TutorialView : MonoBehaviour, ITutorialView, IFadeoutDestroyable
    {
        /// <summary>
        /// Fires when the next tutorial page is requested
        /// </summary>
        public event EventHandler NextPageRequested;
        /// <summary>
        /// Fires when the previous tutorial page is requested
        /// </summary>
        public event EventHandler PrevPageRequested;
        /// <summary>
        ///  Fires when the desctruction of the view is requested
        /// </summary>
        public event EventHandler DestroyRequested;
        /// <summary>
        /// Fires when the view is closed
        /// </summary>
        public event EventHandler Closed;

        /// <summary>
        /// Shows a page of the tutorial
        /// </summary>
        /// <param name="page">The tutorial page to show</param>
        public void DisplayPage(TutorialPagePresentation page)
        {
            // The container is emptied first so sections of the previous page do not accumulate.
            pageContainer.ClearContainer();
            // One section display is instantiated per section, in the page's order; an empty page
            // leaves the container empty.
            foreach (TutorialSectionPresentation presentation in page.SectionPresentations)
                Instantiate(sectionDisplayPrefab, pageContainer.Transform).SetContent(presentation);
        }
        /// <summary>
        /// Allow or not the possibility to traverse to the next page
        /// </summary>
        /// <param name="allow">Flag for the next page traversing operability</param>
        public void AllowNext(bool allow)
        {
            btnNext.interactable = allow;
        }
        /// <summary>
        /// Allow or not the possibility to traverse to the previous page
        /// </summary>
        /// <param name="allow">Flag for the prev page traversing operability</param>
        public void AllowPrev(bool allow)
        {
            btnPrev.interactable = allow;
        }

        /// <summary>
        /// Sets the display of the counter of the actual page and the total amount
        /// </summary>
        /// <param name="current">Current page</param>
        /// <param name="total">Total amount of pages</param>
        public void SetPage(int current, int total)
        {
            // The total is written after the current page, so callers can use the one-argument
            // overload when only the page moves.
            SetPage(current);
            pageCounter.SetMaxValue(total);
        }
        /// <summary>
        /// Sets the display of the counter of the actual page
        /// </summary>
        /// <param name="current">Current page</param>
        public void SetPage(int current)
        {
            pageCounter.SetCurrentValue(current);
        }

        /// <summary>
        /// Destroy the view firing the Closed event and destroying the GameObject
        /// </summary>
        public void Destroy()
        {
            // Closed fires before the destroy so listeners can still read the view; Destroy only
            // queues removal at frame end.
            Closed?.Invoke(this, null);
            Destroy(gameObject);
        }

        [SerializeField]
        private ContainerTransform pageContainer;
        [SerializeField]
        private TutorialSectionDisplay sectionDisplayPrefab;
        [SerializeField]
        private CurrentMaxDisplay pageCounter;

        [Header("Controls")]
        [SerializeField]
        private Button btnNext;
        [SerializeField]
        private Button btnPrev;
        [SerializeField]
        private Button btnClose;

        private void Awake()
        {
            btnNext.onClick.AddListener(OnNextPage);
            btnPrev.onClick.AddListener(OnPrevPage);
            btnClose.onClick.AddListener(OnDestroyRequest);
        }

        private void OnNextPage()
        {
            NextPageRequested?.Invoke(this, null);
        }
        private void OnPrevPage()
        {
            PrevPageRequested?.Invoke(this, null);
        }
        /// <summary>
        /// The close button only requests destruction; the owner decides, calling Destroy or fading
        /// out first.
        /// </summary>
        private void OnDestroyRequest()
        {
            DestroyRequested?.Invoke(this, null);
        }

        #region Editor Methods

        private void OnValidate()
        {
            this.CheckNull(pageContainer, sectionDisplayPrefab, pageCounter, btnNext, btnPrev, btnClose);
        }

        #endregion
    }
}
