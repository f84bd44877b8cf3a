/*
 * Wraps an Action as an ICommand, so a delegate can go wherever a command is expected; Execute
 * invokes it directly.
 */
using Vellezo.Cent.Common.Commands;
using System;

namespace Vellezo.Cent.Persistence
{
    public class CommandLoadAfterScene : ICommand
    {
        private System.Action afterSceneCall;

        public CommandLoadAfterScene(Action afterSceneCall)
        {
            this.afterSceneCall = afterSceneCall;
        }
        public void Execute()
        {
            afterSceneCall();
        }
    }
}
