/*
 * Data side of the summaries screen. It builds player and century overview objects from the entity
 * accessor and passes through the player's traits and opinions. The change flag is fixed at
 * construction and only reported back.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public class SummariesModel
    {
        private readonly EntityAccessor entityAccessor;
        private readonly bool isChangeAllowed;
        
        public SummariesModel(EntityAccessor entityAccessor, bool isChangeAllowed = true)
        {
            this.entityAccessor = entityAccessor;
            this.isChangeAllowed = isChangeAllowed;
        }

        public bool IsChangeAllowed => isChangeAllowed;

        /// <summary>
        /// Returns a new overview on every call; nothing is cached between tab openings.
        /// </summary>
        public PlayerOverview MakePlayerOverview()
        {
            return new PlayerOverview(entityAccessor.GetPlayerAccessor());
        }

        public CenturyOverview MakeCenturyOverview()
        {
            return new CenturyOverview(entityAccessor.GetCenturyAccessor());
        }

        /// <summary>
        /// Traits and opinions are fetched through a fresh player accessor call each time.
        /// </summary>
        public TraitSet GetTraits()
        {
            return entityAccessor.GetPlayerAccessor().GetTraits();
        }

        public OpinionSet GetOpinions()
        {
            return entityAccessor.GetPlayerAccessor().GetOpinions();
        }
    }
}
