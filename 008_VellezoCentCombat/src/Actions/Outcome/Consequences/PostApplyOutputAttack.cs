/*
 * Post-apply output for attacks. It listens to the defender's consequence events through a
 * ConsequencesListener and exposes the messages gathered by the shared composer. Disposing it
 * stops the listening.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Outcome.Consequences
{
    public class PostApplyOutputAttack : IPostApplyOutput
    {
        private ConsequencesListener consequencesListener;
        private ConsequencesLogComposer logComposer;

        public PostApplyOutputAttack(IFighter defender, ConsequencesLogComposer logComposer)
        {
            this.logComposer = logComposer;
            // The listener is bound to the defender only, and it starts listening here at
            // construction.
            consequencesListener = new ConsequencesListener(defender, this.logComposer);
        }

        /// <summary>
        /// This reads the composer's live list, so it includes messages from other users of the
        /// same composer.
        /// </summary>
        public IEnumerable<string> LogMessages => logComposer.LogMessages;

        public void Dispose()
        {
            // Only the listener is released. The composer and the messages it has gathered stay
            // readable.
            consequencesListener.Dispose();
        }
    }
}
