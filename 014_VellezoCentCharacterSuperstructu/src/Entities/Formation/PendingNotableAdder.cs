/*
 * Adds pending notable individuals to the century only while the count of fallen legionaries stays
 * within a tenth of the remaining men. Both counts are read through the entity accessor on each
 * call.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class PendingNotableAdder
    {
        private readonly EntityAccessor entityAccessor;

        public PendingNotableAdder(EntityAccessor entityAccessor)
        {
            this.entityAccessor = entityAccessor;
        }

        public bool AttemptAdd(int pendingToAdd)
        {
            CenturyAccessor accessor = this.entityAccessor.GetCenturyAccessor();
            int remainingMen = accessor.GetSize().RemainingMen;

            int numNotables = accessor.GetFallenPeople().FallenLegionaries.Count;

            // Notable individuals are limited by the number of fallen legionaries
            // relative to a tenth of the men remaining in the century.

            bool reachedThresholdForIndividuals = numNotables <= remainingMen / NotableIndividualConstants.REMAINING_MEN_DIVISOR;

            // With 45 men remaining, 45 / 10 is 4 by integer division, so up to 4 fallen
            // legionaries still allow the add and a fifth blocks it. Below 10 men the limit is 0.
            // On refusal nothing changes and false is returned.
            if (reachedThresholdForIndividuals)
            {
                accessor.GetCenturyPeople().PendingNotableIndividuals += pendingToAdd;
                return true;
            }

            return false;
        }
    }
}
