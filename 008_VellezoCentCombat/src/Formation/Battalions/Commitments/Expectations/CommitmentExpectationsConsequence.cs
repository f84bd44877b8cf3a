/*
 * Per-fighter record of a valor change tied to commitment expectations; the fighter id is fixed at
 * construction, while the change starts at 0 and is set later.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations
{

    public class CommitmentExpectationsConsequence
    {
        private readonly long fighterId;

        private int valorChange;


        public CommitmentExpectationsConsequence(long fighterId)
        {
            this.fighterId = fighterId;
            valorChange = 0;
        }

        public long FighterId => fighterId;

        public int ValorChange { 
            get => valorChange;
            set => valorChange = value;
        }
    }
}
