/*
 * Marks a lull as normal or as the first or last lull of a double lull.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
    public enum LullType
    {
        Normal,
        FirstOfDouble,
        LastOfDouble
    }
}
