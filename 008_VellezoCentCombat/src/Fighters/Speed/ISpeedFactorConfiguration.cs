/*
 * Speed factor settings: limits on actions gained and lost, normal actions per round, highest and
 * lowest quickness factors, the stance-lack factor, the fatigue malus per level, and the morale
 * bonus factor.
 */
namespace Vellezo.Cent.Combat.Fighters.Speed
{
    public interface ISpeedFactorConfiguration
    {
        int LimitActionGain { get; }
        int LimitActionLose { get; }

        int NormalActionsPerRound { get; }
        int QuicknessHighestFactor { get; }

        int QuicknessLowestFactor { get; }
        int StanceLackFactor { get; }
        int FatigueMalusPerLevel { get; }

        int MoraleBonusFactor { get; }
    }
}
