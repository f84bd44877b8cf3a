/*
 * A weapon's formation-combat values: front defense multiplier, kill power and no-front damage
 * multiplier.
 */
namespace Vellezo.Cent.Items.Weapons.Formation
{
    public interface IFormationEfficacy
    {
        float FrontDefenseMultiplier { get; }
        int KillPower { get; }
        int NoFrontDamageMultiplier { get; }
    }
}
