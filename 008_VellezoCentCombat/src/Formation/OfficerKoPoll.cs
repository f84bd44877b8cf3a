/*
 * Detects the moment the player's signifer goes down. Each call to PollOfficers compares a cached
 * alive flag with the signifer's current presence. On that change it raises a one-time event
 * carrying the configured determination damage.
 */
using System;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;

namespace Vellezo.Cent.Combat.Formation
{
    public class OfficerKoPoll
    {
        private FormationSignifer playerSignifer; 
        private IFormationKillConfiguration formationKillSettings;
        private bool isSigniferAlive;

        public event EventHandler<OfficerKoEventArgs> PlayerSigniferKilled;

        /// <summary>
        /// The alive flag starts from the signifer's presence at construction. A signifer already
        /// absent at that point therefore never raises the event.
        /// </summary>
        public OfficerKoPoll(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation, IFormationKillConfiguration formationKillSettings)
        {
            playerSignifer = playerFormation.FormationSignifer;
            this.formationKillSettings = formationKillSettings;
            this.isSigniferAlive = playerFormation.FormationSignifer.IsPresent;
        }

        public void PollOfficers()
        {
            // Fires only on the change from present to absent. Clearing the flag first keeps later
            // polls from firing again.
            if (isSigniferAlive && !playerSignifer.IsPresent)
            {
                isSigniferAlive = false;
                PlayerSigniferKilled?.Invoke(this, new OfficerKoEventArgs(formationKillSettings.DeterminationDamageOfficerKo));
            }
        }
    }

    /// <summary>
    /// Carries the determination damage amount taken from the formation kill settings to the
    /// event's listeners.
    /// </summary>
    public class OfficerKoEventArgs : EventArgs
    {
        public OfficerKoEventArgs(int determinationDamage)
        {
            DeterminationDamage = determinationDamage;
        }

        public int DeterminationDamage { get; private set; }
    }
}
