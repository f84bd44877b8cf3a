/*
 * Gathers what is needed to set up an AI: normalisation and discard limits, an aggressiveness
 * value, and the attitude, action and opponent selection factories.
 */
using Vellezo.Cent.Combat.AI.Factories;

namespace Vellezo.Cent.Combat.AI
{
    public interface IAIInitData
    {
        float NormalizeTo { get; }
        float DiscardThreshold { get; }
        int Aggressiveness { get; }
        IAIAttitudeFactory AttitudeFactory { get; }
        IAIActionFactory ActionsFactory { get; }
        AIOpponentSelectionFactory OpponentSelectionFactory { get; }
    }
}
