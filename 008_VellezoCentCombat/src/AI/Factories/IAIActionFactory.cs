/*
 * Builds the set of actions available to the AI from its init data; IAIInitData exposes an
 * instance of this factory.
 */
namespace Vellezo.Cent.Combat.AI.Factories
{
    public interface IAIActionFactory
    {
        AIActionsAvailable CreateActions(IAIInitData aiInitData);
    }
}
