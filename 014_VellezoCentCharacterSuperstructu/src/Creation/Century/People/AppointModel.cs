/*
 * Decides which people may take one target principalis rank and carries out the appointment
 * against the century roster. IsPrincipalisEligible filters current principales by rank identity,
 * status, recent appointment and past service. Appoint first works out where the person currently
 * sits: a holder of one of the three principalis posts is unassigned from that post, and anyone
 * else must be found in the roster and removed from the notable individuals. Only then does the
 * assigner promote them. GetPerson reads overviews through a factory built over the same roster
 * given to the constructor.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using System;
using Vellezo.Cent.Localization;
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AppointModel
    {
        private CenturyPersonSet centuryPeople;

        private IPrincipalisRank rankToAssign;

        private PrincipalisAssigner principalisAssigner;

        private CenturyPersonOverviewFactory personOverviewFactory;


        public AppointModel(CenturyPersonSet centuryPeople, IPrincipalisRank rankToAssign, PrincipalisAssigner principalisAssigner)
        {
            this.centuryPeople = centuryPeople;
            this.rankToAssign = rankToAssign;
            this.principalisAssigner = principalisAssigner;
            // The overview factory wraps the same CenturyPersonSet instance, so GetPerson sees the
            // roster as Appoint changes it.
            personOverviewFactory = new CenturyPersonOverviewFactory(centuryPeople);
        }

        public CenturyPersonSet CenturyPeople { get => centuryPeople; }
        public IPrincipalisRank RankToAssign { get => rankToAssign; }

        /// <summary>
        /// Returns false for null, for a principalis already holding this rank id, for one whose
        /// rank Status is higher than the target's, for one freshly appointed, and for one who held
        /// the target rank before. For example, a principalis at Status 3 is refused a rank at
        /// Status 2, while equal status passes that check.
        /// </summary>
        public bool IsPrincipalisEligible(Principalis principalis)
        {
            if (principalis == null)
            {
                return false;
            }

            if (principalis.Rank.Id == rankToAssign.Id)
            {
                return false;
            }

            if (principalis.Rank.Status > rankToAssign.Status)
            {
                return false;
            }

            if (principalis.FreshlyAppointed)
            {
                return false;
            }

            // The conditional just negates HasHeldRank, so past holders of the rank are refused.
            return principalis.Legionary.PreviousPrincipalisRanks.HasHeldRank(rankToAssign.Id)
                ? false
                : true;
        }

        public CenturyPersonOverview GetPerson(long personId)
        {
            return personOverviewFactory.GetOverview(personId);
        }

        /// <summary>
        /// The three post checks come before the roster lookup. A current optio, signifer or
        /// tesserarius is unassigned from that post, and the legionary returned by the assigner is
        /// the one promoted.
        /// </summary>
        public void Appoint(long personId)
        {
            if (centuryPeople.IsOptio(personId))
            {
                var legionary = principalisAssigner.UnassignOptio();
                principalisAssigner.PromotePrincipalis(legionary, rankToAssign);
                return;
            }

            if (centuryPeople.IsSignifer(personId))
            {
                var legionary = principalisAssigner.UnassignSignifer();
                principalisAssigner.PromotePrincipalis(legionary, rankToAssign);
                return;
            }

            if (centuryPeople.IsTesserarius(personId))
            {
                var legionary = principalisAssigner.UnassignTesserarius();
                principalisAssigner.PromotePrincipalis(legionary, rankToAssign);
                return;
            }

            // An id that is neither a post holder nor in the roster throws ArgumentException, and
            // nothing has been changed at that point.
            if (!centuryPeople.TryGetById(personId, out Entities.Legionary candidate))
            {
                throw new System.ArgumentException(string.Format("The legionary with id \"{0}\" was not found and cannot be appointed.", personId));
            }

            // Because || short-circuits, PullOutNotableIndividual runs only when the character is
            // a notable individual. If the character is not notable, or removal fails, the method
            // throws before promoting, so a promotion always follows a successful removal.
            if (!centuryPeople.IsNotableIndividual(candidate.ContainedCharacter.Id) || !centuryPeople.PullOutNotableIndividual(candidate.ContainedCharacter.Id))
            {
                throw new System.ArgumentException(string.Format("Character with id {0} was not removed from the notable individuals", candidate.ContainedCharacter.Id));
            }
            principalisAssigner.PromotePrincipalis(candidate, rankToAssign);
        }
    }
}
