/*
 * Defense focus settings: a bonus per action, impetus loss with its discipline difficulty and
 * duration in turns, and base and attacked speed factors.
 */
namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public interface IDefenseFocusConfiguration
    {
        int BonusPerAction { get; }

        int ImpetusLoss { get; }
        int ImpetusLossDisciplineDifficulty { get; }
        int ImpetusLossTurns { get; }

        int SpeedFactorAttacked { get; }
        int SpeedFactorBase { get; }
    }
}
