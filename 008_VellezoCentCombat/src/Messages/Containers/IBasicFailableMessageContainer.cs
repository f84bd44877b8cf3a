using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// Texts of an action decided by a primary roll that can succeed or fail.
    /// </summary>
    public interface IBasicFailableMessageContainer
    {
        string Opening { get; }
        CombatMessageTemplate PrimarySuccess { get; }
        CombatMessageTemplate Failure { get; }
        string PrimaryRollTitle { get; }
        string LogPrimaryRoll { get; }
        string PrimaryRollModifierTitle { get; }
        IModifierDescriptorSet ModifierDescriptors { get; }
    }
}
