/*
 * Disposable source of log message strings; whoever holds it should dispose it after reading.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Actions.Outcome.Consequences
{
    public interface IPostApplyOutput : IDisposable
    {
        IEnumerable<string> LogMessages { get; }
    }
}
