/*
 * Fixed efficacy with no kill power, a front defense multiplier of 1 and a no-front damage
 * multiplier of 2.
 */
namespace Vellezo.Cent.Items.Weapons.Formation
{
    public class FormationEfficacyNull : IFormationEfficacy
    {
        public float FrontDefenseMultiplier => 1;

        public int KillPower => 0;

        public int NoFrontDamageMultiplier => 2;
    }
}
