/*
 * Runs the previous-career screen, where a soldier backstory's career is built one year at a time.
 * Each pick appends a rank to the shared career, which moves the offer on to the next year's
 * assortment; a year cancel undoes the last pick. After three picks no assortment remains, so the
 * view gets the closing description, an empty rank list and an enabled continue. As in the
 * backstory controller, navigator handlers are added in Open and removed in Close. Cancelling
 * clears the career before Canceled is raised.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class PreviousCareerController
    {
        private IPreviousCareerView view;
        private IPlayerCreationSelection creationData;
        private ICreationNavigator navigator;
        private IBackstoryData backstoryInitData;
        private AbilitiesFormatter formatter;

        public event EventHandler Accepted;
        public event EventHandler Canceled;

        public PreviousCareerController(IPreviousCareerView view, 
            IPlayerCreationSelection creationData, 
            IBackstoryData backstoryInitData, 
            AbilitiesFormatter formatter)
        {
            this.view = view;
            this.creationData = creationData;
            this.backstoryInitData = backstoryInitData;
            this.formatter = formatter;
            navigator = view.Navigator;

            view.DetailsRequested += View_DetailsRequested;
            view.DetailsCancelled += View_DetailsCancelled;
            view.RankPicked += View_RankPicked;
            view.YearCancelRequested += View_YearCancelRequested;
        }

        public void Open()
        {
            view.Open();
            RefreshViewForNewYear(true);
            // Continue is allowed only when a third-year rank exists, meaning the three-year
            // career is complete.
            navigator.SetEnableContinue(creationData.Backstory.Career.GetRankForYear(3) != null);
            navigator.ContinueRequested += Navigator_ContinueRequested;
            navigator.CancelRequested += Navigator_CancelRequested;
        }

        public void Close()
        {
            navigator.ContinueRequested -= Navigator_ContinueRequested;
            navigator.CancelRequested -= Navigator_CancelRequested;
            view.Close();
        }

        private void View_DetailsRequested(object sender, string id)
        {
            var rank = SelectRankById(id);
            var rankForDisplay = AdaptRankForDisplay(rank);
            view.ShowRankDetails(rankForDisplay);
        }

        private void View_DetailsCancelled(object sender, EventArgs e)
        {
            view.HideRankDetails();
        }

        private void View_RankPicked(object sender, string id)
        {
            // The rank is looked up in the current year's assortment before AddRank runs. Adding
            // first would advance to the next year, and the lookup would then search the wrong
            // list.
            var rank = SelectRankById(id);
            creationData.Backstory.Career.AddRank(rank);
            RefreshViewForNewYear();
        }

        private void View_YearCancelRequested(object sender, EventArgs e)
        {
            // Continue is disabled first because removing a rank leaves fewer than three years,
            // and RefreshViewForNewYear re-enables it only when no assortment remains. UndoLast
            // needs a non-empty career.
            navigator.SetEnableContinue(false);
            creationData.Backstory.Career.UndoLast();
            RefreshViewForNewYear();
        }

        private void Navigator_ContinueRequested(object sender, EventArgs e)
        {
            Accepted?.Invoke(this, null);
        }

        private void Navigator_CancelRequested(object sender, EventArgs e)
        {
            Action CancelAction = () => { OnCancel(); };

            // An empty career has nothing to lose, so cancel runs at once; otherwise the player
            // confirms through the view.
            if (creationData.Backstory.Career.IsEmpty)
            {
                CancelAction();
                return;
            }
            view.AskConfirmClose(CancelAction);
        }

        /// <summary>
        /// For years not yet picked, the null-conditional access gives null rank names, so the view
        /// receives null for those slots.
        /// </summary>
        void RefreshResume()
        {
            var career = creationData.Backstory.Career;
            view.RefreshResume(
                career.GetRankForYear(1)?.RankName,
                career.GetRankForYear(2)?.RankName,
                career.GetRankForYear(3)?.RankName);
        }

        IPreviousCareerRank SelectRankById(string id)
        {
            return GetRanksForThisYear().SelectById(id);
        }

        ICareerAssortmentYear GetRanksForThisYear()
        {
            return creationData.Backstory.Career.GetCareerAssortmentYear(backstoryInitData.PrevCareerAssortment);
        }

        /// <summary>
        /// Requirements are checked against the current total attributes, and the previous-service
        /// requirement against the ranks already held, so availability changes as picks accumulate.
        /// </summary>
        PreviousCareerRankForDisplay AdaptRankForDisplay(IPreviousCareerRank rank)
        {
            var requirements = formatter.RequirementsFormatter.FormatMinRequirements(
                rank.Requirements,
                creationData.TotalAttributes);
            var modifiers = formatter.ModifiersFormatter.FormatModifiers(rank.Modifiers);
            return new PreviousCareerRankForDisplay(
                rank.Id,
                rank.RankName,
                rank.Description,
                requirements,
                modifiers)
            {
                PrevServiceRequirement = formatter.RequirementsFormatter.FormatPrevServiceRequirement(
                    rank.PrevServiceRequirement, creationData.Backstory.Career)
            };
        }

        void RefreshViewForNewYear(bool isOpening = false)
        {
            RefreshResume();
            var availableRanks = GetRanksForThisYear();

            var ranksForThisYear = new System.Collections.Generic.List<PreviousCareerRankForDisplay>();
            // A null assortment means all three years are chosen. In that branch the third
            // argument is fixed to false instead of the career's emptiness, and continue is
            // enabled.
            if (availableRanks != null)
            {
                foreach (var rank in availableRanks.AvailableRanks)
                {
                    ranksForThisYear.Add(AdaptRankForDisplay(rank));
                }
                view.ShowRanksForCurrentYear(
                availableRanks.Description,
                ranksForThisYear,
                creationData.Backstory.Career.IsEmpty,
                isOpening);
            }
            else
            {
                view.ShowRanksForCurrentYear(
                backstoryInitData.PrevCareerAssortment.PreviousCareerEndDescription,
                ranksForThisYear,
                false,
                isOpening);
                navigator.SetEnableContinue(true);
            }
            
            // Attributes and skills are refreshed on every year change, so the view shows the
            // current totals after each pick or undo.
            view.RefreshAttributes(creationData.TotalAttributes);
            view.RefreshSkills(creationData.TotalSkills, creationData.TotalPotentialSkills);
        }

        /// <summary>
        /// Only the career is cleared; the chosen backstory stays unchanged.
        /// </summary>
        void OnCancel()
        {
            creationData.Backstory.Career.ClearAll();
            Canceled?.Invoke(this, null);
        }
    }
}
