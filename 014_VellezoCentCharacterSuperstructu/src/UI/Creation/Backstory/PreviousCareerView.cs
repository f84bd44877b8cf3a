/*
 * Presents the previous-career step of character creation, in which a rank is chosen for each year
 * shown in the resume. The YearRanksContainer provides the rank buttons and the back button, and
 * its events are raised again here as DetailsRequested, DetailsCancelled, RankPicked and
 * YearCancelRequested, with this view as sender. Whoever handles them calls back into the public
 * methods to fill the resume, show the next year's ranks, display or cover rank details and
 * refresh the ability summaries. A curtain image covers the detail panel whenever no rank detail
 * should be visible.
 */
namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Vellezo.Cent.CharacterSuperstructure.Creation;
    using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
    using Vellezo.Cent.Characters.Attributes;
    using Vellezo.Cent.Characters.Skills;
    using Vellezo.Cent.Modal.Confirms;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// To visualize how historical years live and also to show the ranks available in the current creation step.
    /// Both the current year status and the access to the ranks for the current year are visualized.
    /// </summary>
    public class PreviousCareerView : MonoBehaviour, IPreviousCareerView
    {
        /// <summary>
        /// Container that shows the selected career year per year.
        /// </summary>
        [SerializeField]
        [Tooltip("Container that shows the selected career year per year")]
        private PreviousCareerResume resume = null;

        /// <summary>
        /// Container that shows the ranks available in CurrentYear
        /// </summary>
        [SerializeField]
        [Tooltip("Container that shows the ranks available for selection")]
        private YearRanksContainer ranksContainer = null;

        [Header("Details")]
        [SerializeField]
        [Tooltip("Detailed view for a specific rank.")]
        private PreviusCareerRankDetail rankDetails = null;

        [SerializeField]
        [Tooltip("Used to cover the rank detail interface before details for any rank are visualized")]
        private Image rankDetailsCurtain = null;

        [SerializeField]
        [Tooltip("Text inviting the user to select a rank")]
        private TMPro.TMP_Text txtSelectHint = null;

        [SerializeField]
        [Tooltip("Text telling the user that the selection is complete")]
        private TMPro.TMP_Text txtSelectionDone = null;

        [Header("Current Abilities")]
        [SerializeField]
        private PlayerAttributesView attributesSummary = null;

        [SerializeField]
        private PlayerSkillsView skillsSummary = null;

        [SerializeField]
        private PlayerSkillsView potentialsSummary = null;

        [Header("Modal confirm")]
        [SerializeField]
        private ModalConfirmFactory confirmFactory = null;

        /// <summary>
        /// the confirm to use when the user tries to close the view
        /// </summary>
        [SerializeField]
        private ConfirmData closeConfirmData = null;

        [Header("Navigation")]
        [SerializeField]
        private CreationNavigator navigator = null;

        [Space(10)]
        [SerializeField]
        [Tooltip("The root element of this view")]
        private Canvas viewContainer = null;

        public event EventHandler YearCancelRequested;

        public event EventHandler<string> DetailsRequested;

        public event EventHandler DetailsCancelled;

        public event EventHandler<string> RankPicked;

        /// <summary>
        /// Exposes the serialized CreationNavigator through its ICreationNavigator interface.
        /// </summary>
        public ICreationNavigator Navigator
        {
            get
            {
                return this.navigator;
            }
        }

        /// <inheritdoc />
        public void ShowRankDetails(PreviousCareerRankForDisplay rank)
        {
            // The curtain is lifted first and the detail view is then filled, so what becomes
            // visible is this rank's data.
            this.rankDetailsCurtain.gameObject.SetActive(false);
            this.rankDetails.DisplayRank(rank);
        }

        /// <inheritdoc />
        public void HideRankDetails()
        {
            // Only puts the curtain back; rankDetails keeps the last rank it displayed.
            this.rankDetailsCurtain.gameObject.SetActive(true);
        }

        /// <inheritdoc />
        public void RefreshResume(string rankFirstYear, string rankSecondYear, string rankThirdYear)
        {
            // Takes the ranks for the first, second and third year in order; empty ones get the
            // resume's placeholder text and decide which year is highlighted.
            this.resume.SetRanks(rankFirstYear, rankSecondYear, rankThirdYear);
        }

        /// <summary>
        /// Hands the ranks to the container, which rebuilds its buttons either at once or behind a
        /// fade, and then covers any rank detail shown before. An empty sequence means nothing is
        /// left to pick, so the done text replaces the select hint.
        /// </summary>
        public void ShowRanksForCurrentYear(string yearDescription, IEnumerable<PreviousCareerRankForDisplay> ranks, bool isFirstYear, bool showInstantly)
        {
            this.ranksContainer.ShowRanksForCurrentYear(yearDescription, ranks, isFirstYear, showInstantly);
            this.rankDetailsCurtain.gameObject.SetActive(true);

            // ranks is enumerated here and also by the container, which in the fading path does so
            // later inside a coroutine, so the hint and the buttons agree only if the sequence
            // gives the same items each time.
            bool ranksAvailable = ranks.Any();
            this.txtSelectHint.gameObject.SetActive(ranksAvailable);
            this.txtSelectionDone.gameObject.SetActive(!ranksAvailable);
        }

        public void RefreshAttributes(IAttributeSet attributes)
        {
            this.attributesSummary.ShowAttributes(attributes);
        }

        public void RefreshSkills(IReadableLegionarySkillSet skills, IReadableLegionarySkillSet potentialSkills)
        {
            this.skillsSummary.ShowSkills(skills);
            this.potentialsSummary.ShowSkills(potentialSkills);
        }

        public void Close()
        {
            this.viewContainer.gameObject.SetActive(false);
        }

        public void Open()
        {
            // Covering the details at each open keeps a rank shown during an earlier visit hidden
            // until a new one is requested.
            this.rankDetailsCurtain.gameObject.SetActive(true);
            this.viewContainer.gameObject.SetActive(true);
        }

        /// <inheritdoc />
        public void AskConfirmClose(Action closeAction)
        {
            // If the confirm is stopped, closeAction is called directly without asking.
            if (!confirmFactory.IsConfirmStopped(closeConfirmData))
            {
                // closeAction becomes the modal's OK action and is not run here, so closing waits
                // on the modal.
                var okEvent = new ConfirmInitializer(closeConfirmData)
                {
                    OkAction = () => closeAction(),
                };

                confirmFactory.MakeModalConfirm(okEvent);
            }
            else
            {
                closeAction();
            }
        }

        /// <summary>
        /// Subscribes once to the container; the container rebuilds its buttons for each year, but
        /// its own events stay the same.
        /// </summary>
        private void Awake()
        {
            this.ranksContainer.DetailsRequested += this.RanksContainer_DetailsRequested;
            this.ranksContainer.DetailsCancelled += this.RanksContainer_DetailsCancelled;
            this.ranksContainer.CancelRequested += this.RanksContainer_CancelRequested;
            this.ranksContainer.RankSelecting += this.RanksContainer_RankSelecting;
        }

        private void RanksContainer_DetailsRequested(object sender, string rankId)
        {
            this.DetailsRequested?.Invoke(this, rankId);
        }

        private void RanksContainer_DetailsCancelled(object sender, EventArgs e)
        {
            this.DetailsCancelled?.Invoke(this, e);
        }

        private void RanksContainer_RankSelecting(object sender, string rankId)
        {
            this.RankPicked?.Invoke(this, rankId);
        }

        /// <summary>
        /// The container's string argument is dropped and YearCancelRequested is raised with null
        /// args, so handlers get no data from e.
        /// </summary>
        private void RanksContainer_CancelRequested(object sender, string e)
        {
            this.YearCancelRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {
            return;
        }
    }
}
