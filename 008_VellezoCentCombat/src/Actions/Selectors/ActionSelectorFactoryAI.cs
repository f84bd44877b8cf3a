/*
 * Creates a new AI selector for each fighter it is asked about, and every one of them shares the
 * single settings object given at construction.
 */
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.UI;

namespace Vellezo.Cent.Combat.Actions.Selectors
{
    public class ActionSelectorFactoryAI : IActionSelectorFactory
    {
        private IAIInitData aiSettings;

        public ActionSelectorFactoryAI(IAIInitData aiSettings)
        {
            this.aiSettings = aiSettings;
        }

        public IActionSelector MakeActionSelector(IFighter fighter)
        {
            return new ActionSelectorAI(aiSettings, fighter);
        }
    }
}
