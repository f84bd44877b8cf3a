/*
 * Shows the three previous-career years as a resume: it writes each year's rank text and
 * highlights only the first empty year whose earlier years are filled, marking it as the next one
 * to choose.
 */
namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory
{
    using Vellezo.Cent.Localization;
    using UnityEngine;

    /// <summary>
    /// Represents the User's History, mostly visual. Allows Magistrates to select their Historical Year by year.
    /// </summary>
    public class PreviousCareerResume : MonoBehaviour
    {
        [SerializeField]
        private ResumeYear firstYear = null;

        [SerializeField]
        private ResumeYear secondYear = null;

        [SerializeField]
        private ResumeYear thirdYear = null;

        [SerializeField]
        private LocalizableText emptyRank = null;

        public void SetRanks(string rankFirstYear, string rankSecondYear, string rankThirdYear)
        {
            // At most one year is highlighted, namely the first with an empty rank after filled
            // ones. For ranks A, empty, empty only the second year lights up, and with all three
            // filled none does.
            this.firstYear.SetHighlight(string.IsNullOrEmpty(rankFirstYear));
            this.secondYear.SetHighlight(!string.IsNullOrEmpty(rankFirstYear) && string.IsNullOrEmpty(rankSecondYear));
            this.thirdYear.SetHighlight(
                !string.IsNullOrEmpty(rankFirstYear) &&
                !string.IsNullOrEmpty(rankSecondYear) &&
                string.IsNullOrEmpty(rankThirdYear));

            this.SetRankForYear(rankFirstYear, this.firstYear);
            this.SetRankForYear(rankSecondYear, this.secondYear);
            this.SetRankForYear(rankThirdYear, this.thirdYear);
        }

        private void SetRankForYear(string rank, ResumeYear year)
        {
            // Blank or whitespace-only ranks show the localized emptyRank text, but the
            // highlighting above uses IsNullOrEmpty, so a whitespace-only rank counts as filled
            // there.
            if (string.IsNullOrWhiteSpace(rank))
            {
                year.SetRank(this.emptyRank.GetLocalizedText());
            }
            else
            {
                year.SetRank(rank);
            }
        }

        private void OnValidate()
        {
            return;
        }
    }
}
