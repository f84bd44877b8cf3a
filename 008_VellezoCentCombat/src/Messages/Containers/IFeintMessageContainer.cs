namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// All the texts of a feint.
    /// </summary>
    public interface IFeintMessageContainer : IBasicFailableMessageContainer, IResistableMessageContainer,
        IConsequencesMessageContainer
    {
        string LogFailureNoLoss { get; }
        string LackingStanceReduction { get; }
    }
}
