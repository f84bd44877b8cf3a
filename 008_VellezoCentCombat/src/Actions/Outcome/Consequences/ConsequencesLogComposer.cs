/*
 * Turns consequence event data into localized log lines and collects them in order. Each method
 * fills named parameters into a template from the message container and appends the text. The
 * too-defensive methods also append a formatted roll line.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Actions.Outcome.Consequences
{
    public class ConsequencesLogComposer
    {
        private readonly IConsequencesMessageContainer messageContainer;

        /// <summary>
        /// This list only grows. Nothing in this class clears it, so one composer accumulates every
        /// message it receives.
        /// </summary>
        private readonly List<string> logMessages;

        public ConsequencesLogComposer(IConsequencesMessageContainer messageContainer)
        {
            this.messageContainer = messageContainer;
            this.logMessages = new List<string>();
        }

        /// <summary>
        /// Exposes the list itself rather than a snapshot, so messages added later still show up
        /// when it is enumerated.
        /// </summary>
        public IEnumerable<string> LogMessages => logMessages;

        /// <summary>
        /// Not dependent of the pipeline execution
        /// </summary>
        public void ComposeMoraleLostByHealth(MoraleLossByHealtEventArgs data)
        {
            LocalizationParameterSetter loc = new LocalizationParameterSetter(this.messageContainer.LogMoraleLossByHealth);
            loc.SetParam("MORALE", data.Loss);
            // The below-health percentage goes through ReadablePercentage before insertion, while
            // Loss and BaseLoss are inserted as raw values.
            loc.SetParam("MARGIN", ReadableValue.ReadablePercentage(data.BelowHealthPercentage, false));
            loc.SetParam("FULL", data.BaseLoss);
            this.logMessages.Add(loc.Text);
        }

        public void ComposeTooDefensiveLoss(DefensiveMoraleLossEventArgs data)
        {
            LocalizationParameterSetter loc = new LocalizationParameterSetter(this.messageContainer.LogTooDefensiveLoss);
            loc.SetParam("DEFENDER", data.Defender.Character.Name);
            loc.SetParam("MORALE", data.MoraleLoss);
            this.logMessages.Add(loc.Text);
            // The roll line is appended after the summary line, so each too-defensive event adds
            // two entries in that order.
            string rollStr = RollMessageComposer.ComposeLogRoll(this.messageContainer.LogTooDefensiveRollTitle,
                this.messageContainer.LogTooDefensiveRollMessage,
                data.RollResult);
            this.logMessages.Add(rollStr);
        }

        public void ComposeTooDefensiveAverted(DefensiveLossAvertedEventArgs data)
        {
            LocalizationParameterSetter loc = new LocalizationParameterSetter(this.messageContainer.LogTooDefensiveAverted);
            loc.SetParam("DEFENDER", data.Defender.Character.Name);
            this.logMessages.Add(loc.Text);
            // Uses the same roll title and message as the loss case, so only the summary line
            // tells an averted loss from a real one.
            string rollStr = RollMessageComposer.ComposeLogRoll(this.messageContainer.LogTooDefensiveRollTitle,
                this.messageContainer.LogTooDefensiveRollMessage,
                data.RollResult);
            this.logMessages.Add(rollStr);
        }
    }
}
