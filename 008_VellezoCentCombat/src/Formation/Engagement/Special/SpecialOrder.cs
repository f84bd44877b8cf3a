/*
 * Base class for every special order: it keeps the active flag, counts uses within an engagement,
 * checks commitments against the forbidden lists in the base settings, and raises UsesDepleted
 * once the limit is reached.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using System;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrder
    {
        public event EventHandler<UseDepletedEventArgs> UsesDepleted;

        protected bool isActive;
        protected ISpecialOrderConfiguration baseSettings;
        private int uses;

        public SpecialOrder(ISpecialOrderConfiguration baseSettings)
        {
            this.baseSettings = baseSettings;
            isActive = false;
            uses = 0;
        }

        public bool IsActive => isActive;

        public ISpecialOrderConfiguration BaseSettings => baseSettings;

        /// <summary>
        /// A limit of 0 or below never runs out. With a limit of 2, the second RegisterUsage brings
        /// uses to 2 and this becomes true.
        /// </summary>
        public bool IsNoMoreUses => baseSettings.UsesPerEngagement > 0 && uses >= baseSettings.UsesPerEngagement;

        public bool IsCommitmentAllowed(ICommitment commitment)
        {
            return !baseSettings.ForbiddenCommitments.Contains(commitment);
        }

        public bool IsCommitmentOpponentAllowed(ICommitment opponentCommitment)
        {
            return !baseSettings.ForbiddenOpponentCommitments.Contains(opponentCommitment);
        }

        public void RegisterUsage()
        {
            uses++;
            // Fires on every call once the limit is reached, not only the first time; with a limit
            // of 2, a third call fires again.
            if(IsNoMoreUses) { UsesDepleted?.Invoke(this, new UseDepletedEventArgs(baseSettings.Id)); }
        }
    }
}
