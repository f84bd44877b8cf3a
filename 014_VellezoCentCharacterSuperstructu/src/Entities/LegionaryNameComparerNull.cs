/*
 * Null-object comparer that treats every praenomen and nomen key as usable by returning false from
 * both checks.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class LegionaryNameComparerNull : ILegionaryNameComparer
    {
        public bool IsAlreadyUsedNomen(string nomenKey)
        {
            return false;
        }

        public bool IsUnusablePraenomen(string praenomenKey)
        {
            return false;
        }
    }
}
