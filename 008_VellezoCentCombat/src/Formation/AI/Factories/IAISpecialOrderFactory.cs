/*
 * Provides three SpecialOrderWeigher factory methods, one each for shield push, fury and extra
 * momentum, plus an integer NoOrderWeight.
 */
namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    public interface IAISpecialOrderFactory
    {
        int NoOrderWeight { get; }
        SpecialOrderWeigher MakeShieldPushWeigher();
        SpecialOrderWeigher MakeFuryWeigher();
        SpecialOrderWeigher MakeExtraMomentum();
    }
}
