/*
 * Holds the ranks a player picked for a previous career, in year order: the rank at index i
 * belongs to year i + 1. The number of ranks picked decides which year's assortment is offered
 * next. The list also supplies the ranks' modifiers and answers id lookups.
 */
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class PreviousCareer
    {
        private List<IPreviousCareerRank> previouslyHeldRanks;

        public PreviousCareer()
        {
            previouslyHeldRanks = new List<IPreviousCareerRank>();
        }

        public bool IsEmpty { get => previouslyHeldRanks.Count == 0; }

        public IEnumerable<IPreviousCareerRank> GetRanks()
        {
            return previouslyHeldRanks;
        }

        /// <summary>
        /// Years are 1-based, and years out of range return null instead of throwing. With two
        /// ranks picked, year 2 returns index 1 and year 3 returns null.
        /// </summary>
        public IPreviousCareerRank GetRankForYear(int year)
        {
            if (year <= 0)
            {
                return null;
            }
            if (year > previouslyHeldRanks.Count)
            {
                return null;
            }
            return previouslyHeldRanks[year - 1];
        }

        public ICareerAssortmentYear GetCareerAssortmentYear(IPreviousCareerAssortment assortment)
        {
            // With 0 ranks the first year is offered, with 1 the second, with 2 the third; 3 or
            // more returns null.
            switch (previouslyHeldRanks.Count)
            {
                case 0:
                        return assortment.FirstYearSelection;
                case 1:
                        return assortment.SecondYearSelection;
                case 2:
                        return assortment.ThirdYearSelection;
                default: return null; // typically when year count is 3, ending the player selection process.
            }
        }

        /// <summary>
        /// Appends without checking the count or duplicates, and always returns true.
        /// </summary>
        public bool AddRank(IPreviousCareerRank rank)
        {
            previouslyHeldRanks.Add(rank);
            return true;
        }

        /// <summary>
        /// Needs at least one rank; on an empty list the index -1 throws.
        /// </summary>
        public IPreviousCareerRank UndoLast()
        {
            IPreviousCareerRank lastRank = previouslyHeldRanks[previouslyHeldRanks.Count-1];
            previouslyHeldRanks.Remove(lastRank);
            return lastRank;
        }

        public IEnumerable<ModifierSet> GetCurrentModifiers()
        {
            var output = new List<ModifierSet>();
            foreach (var rank in previouslyHeldRanks)
            {
                output.Add(rank.Modifiers);
            }
            return output;
        }

        public bool IsPreviouslyHeldRank(IPreviousCareerRank rank)
        {
            return previouslyHeldRanks.Any(r => r.Id == rank.Id);
        }

        public void ClearAll()
        {
            previouslyHeldRanks.Clear();
        }
    }
}
