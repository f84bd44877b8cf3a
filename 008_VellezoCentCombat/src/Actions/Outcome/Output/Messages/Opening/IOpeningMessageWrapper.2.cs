/*
 * Partial declaration that adds the opening output and a setter for the attacker loss divisor to
 * IOpeningMessageWrapper.
 */
using Vellezo.Cent.Combat.StanceLoss;

namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages.Opening
{
    public partial interface IOpeningMessageWrapper
    {
        ActionOpeningOutput Output { get; }
        void SetAttackerLossDivisor(AttackerLossDivisor lossDivisor);
    }
}
