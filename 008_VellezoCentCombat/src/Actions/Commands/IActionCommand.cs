/*
 * Command abstraction with one parameterless Execute call that returns nothing.
 */
namespace Vellezo.Cent.Combat.Actions.Commands
{
    public interface IActionCommand
    {
        void Execute();
    }
}
