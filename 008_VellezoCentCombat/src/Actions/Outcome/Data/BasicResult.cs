/*
 * Minimal outcome for an action with no target and no roll, holding only who performed it and its
 * fatigue cost. ResultDepictorProtectAllies reads its Performer.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Outcome.Data
{
    public class BasicResult
    {
        private readonly IFighter performer;
        private readonly int fatigueCost;

        public BasicResult(IFighter performer, int fatigueCost)
        {
            this.performer = performer;
            this.fatigueCost = fatigueCost;
        }

        public IFighter Performer
        {
            get { return performer; }
        }

        public int FatigueCost
        {
            get { return fatigueCost; }
        }
    }
}
