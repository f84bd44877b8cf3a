namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// All the texts of a trick.
    /// </summary>
    public interface ITrickMessageContainer : IBasicFailableMessageContainer, IConsequencesMessageContainer
    {
        string LogFailureNoLoss { get; }
        string LogLowerIntellect { get; }
        string DamageDetail { get; }
    }
}
