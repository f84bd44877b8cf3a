/*
 * A float damage multiplier for hesitant units, plus integer awareness and charisma multipliers
 * for a suppressor.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    public interface IHesitationConfiguration
    {
        float HesitantDamageMultiplier { get; }
        int SuppressorAwarenessMultiplier { get; }
        int SuppressorCharismaMultiplier { get; }
    }
}
