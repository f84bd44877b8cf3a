/*
 * Fury order settings: extra fatigue for formation and front line, a front defense divisor factor,
 * a discipline divisor increment and the shared base settings.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public interface IFuryConfiguration
    {
        int AdditionalFatigueFormation { get; }
        int AdditionalFatigueFrontLine { get; }
        int FrontDefenseDivisorFactor { get; }
        [PublicAPI] int DisciplineDivisorIncrement { get; }
        ISpecialOrderConfiguration BaseSettings { get; }
    }
}
