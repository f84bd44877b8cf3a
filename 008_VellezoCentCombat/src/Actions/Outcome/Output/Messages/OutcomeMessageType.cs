/*
 * Three-way tag for outcome messages: success, failure or neutral.
 */
namespace Vellezo.Cent.Combat.Actions.Outcome.Output.Messages
{
    public enum OutcomeMessageType
    {
        Success,
        Failure,
        Neutral
    }
}
