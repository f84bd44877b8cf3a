/*
 * Builds one SelectableDetailedElement button for each rank of the current year under its own
 * transform, plus a back button, and passes on the buttons' detail, cancel and selection events
 * and the back click as its own events. Each call to ShowRanksForCurrentYear removes the previous
 * buttons and creates new ones, either at once or while a PlainFader curtain is shown over the
 * change. The buttons are kept in rankButtons so their subscriptions can be removed before they
 * are destroyed.
 */
namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
    using Vellezo.Cent.Common.UI;
    using Vellezo.Cent.Common.UI.Fading;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Shows the player the ranks, of a specific year, he can select from.
    /// </summary>
    public class YearRanksContainer : MonoBehaviour
    {
        [SerializeField]
        private TMPro.TMP_Text txtYearDescription = null;

        [SerializeField]
        private SelectableDetailedElement btnRankDetailsPrefab = null;

        [SerializeField]
        private Button btnBack = null;

        [Space]
        [SerializeField]
        [Tooltip("Curtain used to make the container gently fade after each a selection")]
        private PlainFader curtain = null;

        /// <summary>
        /// Buttons created for the current year; SetControlsForCurrentYear empties and refills this
        /// list.
        /// </summary>
        private List<SelectableDetailedElement> rankButtons = new List<SelectableDetailedElement>();

        public event EventHandler<string> DetailsRequested;

        public event EventHandler DetailsCancelled;

        public event EventHandler<string> RankSelecting;

        public event EventHandler<string> CancelRequested;

        /// <summary>
        /// Shows the ranks for the current year
        /// </summary>
        /// <param name="yearDescription">The description of the current year</param>
        /// <param name="ranks">The Previous Career ranks that will be displayed</param>
        /// <param name="showInstantly">If true, visualization will be shown instantly, otherwise with fading</param>
        public void ShowRanksForCurrentYear(string yearDescription, IEnumerable<PreviousCareerRankForDisplay> ranks, bool isFirstYear, bool showInstantly)
        {
            // The instant path drops the curtain at once so no leftover fade hides the new
            // buttons; the other path runs DepictFading as a coroutine, so the buttons change only
            // after the curtain has been shown.
            if (showInstantly)
            {
                this.curtain.InstantHide();
                this.SetControlsForCurrentYear(yearDescription, ranks, isFirstYear);
            }
            else
            {
                this.StartCoroutine(this.DepictFading(yearDescription, ranks, isFirstYear));
            }
        }

        private void Awake()
        {
            // Registered once, in Awake.
            this.btnBack.onClick.AddListener(this.Back);
        }

        private void RankButton_DetailsRequested(object sender, string rankId)
        {
            this.DetailsRequested?.Invoke(this, rankId);
        }

        private void RankButton_DetailsCancelled(object sender, EventArgs e)
        {
            this.DetailsCancelled?.Invoke(this, e);
        }

        private void RankButton_Selecting(object sender, string rankId)
        {
            this.RankSelecting?.Invoke(this, rankId);
        }

        /// <summary>
        /// CancelRequested carries a null string, so listeners only learn that going back was asked
        /// for.
        /// </summary>
        private void Back()
        {
            this.CancelRequested?.Invoke(this, null);
        }

        private IEnumerator DepictFading(string yearDescription, IEnumerable<PreviousCareerRankForDisplay> ranks, bool isFirstYear)
        {
            // Waits for the curtain's Show coroutine to finish before rebuilding, and then for
            // Hide, so the buttons are swapped behind the curtain.
            yield return this.StartCoroutine(this.curtain.Show());

            this.SetControlsForCurrentYear(yearDescription, ranks, isFirstYear);

            yield return this.StartCoroutine(this.curtain.Hide());
        }

        /// <summary>
        /// Do not do this with curtain down - could start destroying something being animated or shown
        /// </summary>
        /// <param name="ranks">Ranks of the current year</param>
        private void SetControlsForCurrentYear(string yearDescription, IEnumerable<PreviousCareerRankForDisplay> ranks, bool isFirstYear)
        {
            this.txtYearDescription.text = yearDescription;

            // destroy the current buttons
            foreach (SelectableDetailedElement current in this.rankButtons)
            {
                // Handlers are removed before each button is destroyed, so a button that lives on
                // until the end of the frame cannot raise events into this container.
                current.DetailsRequested -= this.RankButton_DetailsRequested;
                current.DetailsCancelled -= this.RankButton_DetailsCancelled;
                current.Selecting -= this.RankButton_Selecting;

                Destroy(current.gameObject);
            }

            // The list is cleared only after the loop, because it must not be changed while it is
            // being iterated.
            this.rankButtons.Clear();

            foreach (var rank in ranks)
            {
                var button = Instantiate(this.btnRankDetailsPrefab, this.transform);

                button.Populate(rank.Id, rank.Name);

                // Buttons for unmet requirements are marked unavailable but stay subscribed, so
                // whether they can still raise Selecting depends on SelectableDetailedElement.
                if (!rank.IsRequirementsSatisfied)
                {
                    button.SetUnavailable();
                }

                button.DetailsRequested += this.RankButton_DetailsRequested;
                button.DetailsCancelled += this.RankButton_DetailsCancelled;
                button.Selecting += this.RankButton_Selecting;

                rankButtons.Add(button);
            }

            // New buttons are added as children after the existing ones, so the back button is
            // moved behind them. With three ranks and isFirstYear false, the order is three rank
            // buttons and then back; for the first year the back button is hidden.
            this.btnBack.transform.SetAsLastSibling();
            this.btnBack.gameObject.SetActive(!isFirstYear);
        }

        private void OnValidate()
        {
            return;
        }
    }
}
