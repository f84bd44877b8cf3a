namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// All the texts of a recover.
    /// </summary>
    public interface IRecoverMessageContainer : IUndisturbableMessageContainer
    {
        CombatMessageTemplate SuccessWithRecoupFocus { get; }
        string FatigueReduction { get; }
    }
}
