using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// Texts of an action resolved without a roll.
    /// </summary>
    public interface IBasicSimpleMessageContainer
    {
        string Opening { get; }
        string QuickMessage { get; }
        string LogMessage { get; }
        string NoRollModifierTitle { get; }
        IModifierDescriptorSet ModifierDescriptors { get; }
        IPotentialOutcomesDescriptorSet PotentialOutcomesDescriptors { get; }
    }
}
