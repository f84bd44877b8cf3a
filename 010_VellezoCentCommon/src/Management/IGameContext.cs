/*
 * A game context that can be stopped and resumed, raising Resumed.
 */
using System;

namespace Vellezo.Cent.Common.Management
{
    public interface IGameContext
    {
        event EventHandler Resumed;

        void Resume();

        void Stop();
    }
}
