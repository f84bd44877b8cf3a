/*
 * Declares four factory methods, each returning an AttitudeWeigher; only the cautious variant
 * takes an integer aggressiveness input.
 */
using Vellezo.Cent.Combat.Attitudes;

namespace Vellezo.Cent.Combat.AI.Factories
{
    public interface IAIAttitudeFactory
    {
        AttitudeWeigher MakeCalculatorCautious(int aggressiveness);
        AttitudeWeigher MakeCalculatorForceful();
        AttitudeWeigher MakeCalculatorNormal();
        AttitudeWeigher MakeCalculatorSwift();
    }
}
