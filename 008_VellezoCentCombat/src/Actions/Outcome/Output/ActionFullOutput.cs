/*
 * Pairs the opening section of one action with its ordered per-phase outputs, so both travel
 * together to the depiction coordinator. The phase sequence is stored exactly as given, and later
 * reads enumerate the caller's own enumerable.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output
{
    public class ActionFullOutput
    {
        private readonly ActionOpeningOutput opening;
        private readonly IEnumerable<ActionPhaseOutput> actionPhases;

        public ActionFullOutput(ActionOpeningOutput opening, IEnumerable<ActionPhaseOutput> actionPhases)
        {
            this.opening = opening;
            this.actionPhases = actionPhases;
        }

        public ActionOpeningOutput Opening
        {
            get
            {
                return opening;
            }
        }

        public IEnumerable<ActionPhaseOutput> ActionPhases
        {
            get
            {
                return actionPhases;
            }
        }


    }
}
