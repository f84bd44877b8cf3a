/*
 * Forwards three fighter events to a ConsequencesLogComposer: impetus lost through health, morale
 * lost for being too defensive, and that loss being averted. The constructor subscribes and
 * Dispose removes the same three handlers. Each handler only passes its event arguments to the
 * matching composer method.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using System;

namespace Vellezo.Cent.Combat.Actions.Outcome.Consequences
{
    public sealed class ConsequencesListener : IDisposable
    {
        private readonly IFighter fighter;
        private readonly ConsequencesLogComposer logComposer;

        public ConsequencesListener(IFighter fighter, ConsequencesLogComposer logComposer)
        {
            this.fighter = fighter;
            this.logComposer = logComposer;

            // Subscribing in the constructor means events start being logged as soon as the
            // listener exists.
            fighter.Character.HealthMoraleMonitor.ImpetusLostByHealth += this.HealthMoraleMonitor_MoraleLostByHealth;
            fighter.DefensiveFocusStatus.TooDefensiveMoraleLost += this.DefensiveFocusStatus_TooDefensiveMoraleLost;
            fighter.DefensiveFocusStatus.TooDefensiveLossAverted += this.DefensiveFocusStatus_TooDefensiveLossAverted;
        }

        /// <summary>
        /// This must be called once logging should stop. Until then the fighter's events keep
        /// referencing this listener and its composer, and messages keep accumulating. Each line
        /// removes exactly one handler added in the constructor.
        /// </summary>
        public void Dispose()
        {
            this.fighter.Character.HealthMoraleMonitor.ImpetusLostByHealth -= this.HealthMoraleMonitor_MoraleLostByHealth;
            this.fighter.DefensiveFocusStatus.TooDefensiveMoraleLost -= this.DefensiveFocusStatus_TooDefensiveMoraleLost;
            this.fighter.DefensiveFocusStatus.TooDefensiveLossAverted -= this.DefensiveFocusStatus_TooDefensiveLossAverted;
        }

        private void HealthMoraleMonitor_MoraleLostByHealth(object sender, MoraleLossByHealtEventArgs e)
        {
            this.logComposer.ComposeMoraleLostByHealth(e);
        }

        private void DefensiveFocusStatus_TooDefensiveMoraleLost(object sender, DefensiveMoraleLossEventArgs e)
        {
            this.logComposer.ComposeTooDefensiveLoss(e);
        }

        private void DefensiveFocusStatus_TooDefensiveLossAverted(object sender, DefensiveLossAvertedEventArgs e)
        {
            this.logComposer.ComposeTooDefensiveAverted(e);
        }
    }
}
