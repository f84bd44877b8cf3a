/*
 * Holds the player's chosen backstory id and the ids of ranks held in a previous career, built
 * either from the creation-time objects or from stored ids such as those in PlayerBackstoryRecord.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class PlayerBackstory
    {
        private readonly string backstoryId;
        private readonly List<string> previouslyHeldRankIds;


        public PlayerBackstory(IBackstory backstory, PreviousCareer previousCareer)
        {
            backstoryId = backstory.Id;

            previouslyHeldRankIds = new List<string>();
            // Rank ids keep the order GetRanks yields them in, and duplicates are kept.
            foreach (IPreviousCareerRank prevRank in previousCareer.GetRanks())
            {
                previouslyHeldRankIds.Add(prevRank.Id);
            }
        }


        public PlayerBackstory(string backstoryId, IEnumerable<string> previouslyHeldRankIds)
        {
            this.backstoryId = backstoryId;
            // The ids are copied into a new list, so later changes to the passed sequence do not
            // reach this object.
            this.previouslyHeldRankIds = new List<string>();
            foreach (string rankId in previouslyHeldRankIds)
            {
                this.previouslyHeldRankIds.Add(rankId);
            }
        }


        public string                    BackstoryId => backstoryId;
        public IEnumerable<string> PreviouslyHeldRankIds => previouslyHeldRankIds;
    }
}
