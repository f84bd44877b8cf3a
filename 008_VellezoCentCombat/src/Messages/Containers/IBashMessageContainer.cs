namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// All the texts of a bash.
    /// </summary>
    public interface IBashMessageContainer : IBasicFailableMessageContainer, IResistableMessageContainer,
        IConsequencesMessageContainer
    {
    }
}
