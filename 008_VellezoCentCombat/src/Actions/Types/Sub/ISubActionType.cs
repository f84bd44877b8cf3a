/*
 * A sub-action kind, with a description and an availability test for an ActionAim.
 */
namespace Vellezo.Cent.Combat.Actions.Types.Sub
{
    public interface ISubActionType
    {
        string Description { get; }
        bool IsAvailable(ActionAim actionAim);
    }
}
