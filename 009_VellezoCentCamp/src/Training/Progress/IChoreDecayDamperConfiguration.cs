namespace Vellezo.Cent.Camp.Training.Progress {
    /// <summary>
    /// Divisor of the leader's stats that damp a chore's decay.
    /// </summary>
    public interface IChoreDecayDamperConfiguration {
        int StatsDivisor { get; }
    }
}
