/*
 * Extra momentum order settings: extra fatigue for formation and front line, an advantage
 * difficulty modifier and the shared ISpecialOrderConfiguration.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public interface IExtraMomentumConfiguration
    {
        int AdditionalFatigueFormation { get; }
        int AdditionalFatigueFrontLine { get; }
        int AdvantageBaseDifficultyModifier { get; }
        ISpecialOrderConfiguration BaseSettings { get; }
    }
}
