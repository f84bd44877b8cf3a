namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// Log texts for the consequences of an attack on the defender.
    /// </summary>
    public interface IConsequencesMessageContainer
    {
        string LogMoraleLossByHealth { get; }
        string LogTooDefensiveAverted { get; }
        string LogTooDefensiveLoss { get; }
        string LogTooDefensiveRollTitle { get; }
        string LogTooDefensiveRollMessage { get; }
    }
}
