/*
 * A post-apply output with no listener, no messages and nothing to dispose.
 */
using Vellezo.Cent.Combat.Messages.Containers;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Actions.Outcome.Consequences
{
    public class PostApplyOutputNull : IPostApplyOutput
    {
        public IEnumerable<string> LogMessages => Enumerable.Empty<string>();

        public void Dispose() { }
    }
}
