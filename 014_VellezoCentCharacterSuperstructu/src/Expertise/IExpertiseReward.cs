/*
 * A read-only view of an expertise reward: its bonus points, its total, and whether the bonus is
 * unavailable.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public interface IExpertiseReward
    {
        int BonusPoints { get; }
        int Total { get; }
        bool BonusUnavailable { get; }
    }
}
