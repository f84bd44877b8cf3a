/*
 * Describes one phase of an action for display: a short quick outcome text, its outcome type, an
 * optional roll and an ordered list of log lines. The quick text and the type are fixed at
 * construction. The message wrappers fill in the roll and the log lines afterwards, and the log
 * keeps the order in which AddLogEntry was called.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output
{
    public class ActionPhaseOutput
    {
        private string quickOutcome;
        private OutcomeMessageType outcomeType;
        private ActionRollOutput roll;
        private List<string> logEntries;

        public ActionPhaseOutput(string quickOutcome, OutcomeMessageType outcomeType)
        {
            this.quickOutcome = quickOutcome;
            this.outcomeType = outcomeType;
            // Starts empty, so HasLogEntries stays false until the first AddLogEntry.
            this.logEntries = new List<string>();
        }

        public string QuickOutcome
        {
            get
            {
                return quickOutcome;
            }
        }

        public OutcomeMessageType OutcomeType
        {
            get
            {
                return outcomeType;
            }
        }

        public ActionRollOutput Roll
        {
            get
            {
                return roll;
            }
            set
            {
                roll = value;
            }
        }

        public IEnumerable<string> LogEntries
        {
            get
            {
                return logEntries;
            }
        }

        public bool HasLogEntries
        {
            get
            {
                return logEntries.Count > 0;
            }
        }

        public void AddLogEntry(string logEntry)
        {
            logEntries.Add(logEntry);
        }
    }
}
