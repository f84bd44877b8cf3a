/*
 * Holds the heading part of an action's display: its title and the modifier presentations, both
 * fixed at construction. HideQuickMessageTitle starts false and LossDivisor starts null. Whoever
 * builds the opening can set either of them afterwards.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output
{
    public class ActionOpeningOutput
    {
        private readonly string actionTitle;
        private readonly IEnumerable<ModifierPresentation> modifiers;

        public ActionOpeningOutput(string actionTitle, IEnumerable<ModifierPresentation> modifiers)
        {
            this.actionTitle = actionTitle;
            this.modifiers = modifiers;
            // Set explicitly, so the title is shown unless a builder opts out.
            this.HideQuickMessageTitle = false;
        }

        public string ActionTitle
        {
            get
            {
                return actionTitle;
            }
        }

        public IEnumerable<ModifierPresentation> Modifiers
        {
            get
            {
                return modifiers;
            }
        }

        public bool HideQuickMessageTitle
        {
            get; set;
        }

        public AttackerLossDivisor LossDivisor
        {
            get; set;
        }
    }
}
