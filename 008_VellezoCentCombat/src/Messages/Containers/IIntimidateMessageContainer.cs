namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// All the texts of an intimidation.
    /// </summary>
    public interface IIntimidateMessageContainer : IBasicFailableMessageContainer
    {
        string LogMoraleLoss { get; }
    }
}
