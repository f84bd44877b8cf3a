/*
 * Gives the XP needed to level up at each level, with its level bounds.
 */
namespace Vellezo.Cent.Levelable
{
    public interface IProgressionTable
    {
        int MaxLevel { get; }

        int MinLevel { get; }

        int GetXpForLevel(int level);
    }
}
