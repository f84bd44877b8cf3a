/*
 * Base for opening-message wrappers. Each subclass constructor builds the ActionOpeningOutput, and
 * SetAttackerLossDivisor can later write a divisor into it.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Output;
using Vellezo.Cent.Combat.StanceLoss;
namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening
{
    public partial interface IOpeningMessageWrapper
    {
    }

    public abstract class OpeningMessageWrapper : IOpeningMessageWrapper
    {
        protected ActionOpeningOutput output;

        public ActionOpeningOutput Output
        {
            get { return output; }
        }

        /// <summary>
        /// Relies on a subclass constructor having assigned output. Failable, Resistable, Simple,
        /// Undisturbable and Woundable all do so.
        /// </summary>
        public void SetAttackerLossDivisor(AttackerLossDivisor lossDivisor)
        {
            output.LossDivisor = lossDivisor;
        }
    }
}
