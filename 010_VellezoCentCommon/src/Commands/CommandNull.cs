/*
 * A command whose Execute does nothing, for use wherever an ICommand is required.
 */
namespace Vellezo.Cent.Common.Commands
{
    public class CommandNull : ICommand
    {
        public void Execute()
        {
        }
    }
}
