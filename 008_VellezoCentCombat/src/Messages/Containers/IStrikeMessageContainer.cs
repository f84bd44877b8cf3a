namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// All the texts of a strike.
    /// </summary>
    public interface IStrikeMessageContainer : IBasicFailableMessageContainer, IWoundableMessageContainer,
        IConsequencesMessageContainer
    {
    }
}
