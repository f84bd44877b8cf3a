using Vellezo.Cent.Combat.Actions.Selectors;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Fighters
{
    /// <summary>
    /// Represents the minimal set of data necessary for a fighter to select and perform actions in a combat setting.
    /// </summary>
    public class FighterActionsData
    {
        private readonly IActionSelectorFactory actionsSelectorFactory;

        public FighterActionsData
            (IActionSelectorFactory actionsSelectorFactory)
        {
            this.actionsSelectorFactory = actionsSelectorFactory;
        }

        public IActionSelectorFactory ActionsSelectorFactory
        {
            get { return actionsSelectorFactory; }
        }
    }
}
