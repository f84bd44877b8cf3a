using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Messages.Containers
{
    /// <summary>
    /// Texts of an action that succeeds without a roll when nobody disturbs its performer.
    /// </summary>
    public interface IUndisturbableMessageContainer : IBasicFailableMessageContainer
    {
        CombatMessageTemplate SuccessUndisturbed { get; }
        IPotentialOutcomesDescriptorSet PotentialOutcomesDescriptors { get; }
    }
}
