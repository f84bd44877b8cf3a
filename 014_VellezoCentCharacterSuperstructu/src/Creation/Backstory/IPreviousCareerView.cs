/*
 * Contract for the previous career screen, which works year by year. It raises events for rank
 * details, rank picks and cancelling a year. It shows the ranks, a three-year resume, and
 * refreshed attributes and skills.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IPreviousCareerView
    {
        ICreationNavigator Navigator { get; }

        event EventHandler<string> DetailsRequested;
        event EventHandler DetailsCancelled;
        event EventHandler<string> RankPicked;
        event EventHandler YearCancelRequested;

        void AskConfirmClose(System.Action closeAction);
        void Close();
        void Open();
        void RefreshAttributes(IAttributeSet attributes);
        void RefreshResume(string rankFirstYear, string rankSecondYear, string rankThirdYear);
        void RefreshSkills(IReadableLegionarySkillSet skills, IReadableLegionarySkillSet potentialSkills);
        void ShowRankDetails(PreviousCareerRankForDisplay rank);
        void HideRankDetails();
        /// <summary>
        /// The two flags mark the first year and whether the ranks appear without delay.
        /// </summary>
        void ShowRanksForCurrentYear(
            string yearDescription,
            IEnumerable<PreviousCareerRankForDisplay> ranks,
            bool isFirstYear,
            bool showInstantly
        );
    }
}
