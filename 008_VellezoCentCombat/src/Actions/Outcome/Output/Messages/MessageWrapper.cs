/*
 * Base for the builders that turn an action result into display phases. Each subclass fills
 * phasesOutput in its own constructor, and PhasesOutput exposes that list. ComposeLogRoll passes
 * straight through to RollMessageComposer.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public abstract class MessageWrapper : IMessageWrapper
    {
        protected List<ActionPhaseOutput> phasesOutput;

        public IEnumerable<ActionPhaseOutput> PhasesOutput
        {
            get { return phasesOutput; }
        }

        protected string ComposeLogRoll(string rollTitle, string logRollTpl, RollResult rollData)
        {
            return RollMessageComposer.ComposeLogRoll(rollTitle, logRollTpl, rollData);
        }
    }
}
