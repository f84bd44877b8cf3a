/*
 * Natural weapon parameters in which every value is zero except StrengthDivisor, which is 1 rather
 * than 0 because integer division by zero throws.
 */
namespace Vellezo.Cent.Items.Weapons.Natural
{
    public class NaturalWeaponParameterSetNull : INaturalWeaponParameterSet
    {
        public int DamageMax => 0;

        public int DamageMin => 0;

        public int StanceDamageMax => 0;

        public int StanceDamageMin => 0;

        public int StrengthDivisor => 1;

        public int AntiArmor => 0;

        public int Reach => 0;

        public int Accuracy => 0;

        public int SoftSpotModifier => 0;

        public int BashModifier => 0;
    }
}
