/*
 * Runs a given ISpecificAction and publishes an ActionStarting event that listeners can subscribe
 * to.
 */
using System;
using Vellezo.Cent.Combat.Actions.Outcome;
using Vellezo.Cent.Combat.Actions.Specific;

namespace Vellezo.Cent.Combat.Actions
{
    public interface IActionRunner
    {
        event EventHandler ActionStarting;
        void RunAction(ISpecificAction specificAction);
    }
}
