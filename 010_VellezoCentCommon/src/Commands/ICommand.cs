/*
 * A single action that callers run through Execute, with no arguments or result.
 */
namespace Vellezo.Cent.Common.Commands
{
    public interface ICommand
    {
        void Execute();
    }
}
