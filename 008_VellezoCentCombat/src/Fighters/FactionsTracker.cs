using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Fighters
{
    /// <summary>
    /// Tracker for factions of Fighters.
    /// </summary>
    public class FactionsTracker
    {
        /// <summary>
        /// Participants start as null until SetParticipants is called; the queries below treat null
        /// as having no one.
        /// </summary>
        private Side fighterSide;
        private ParticipantList participants;

        #region Life-cycle

        public FactionsTracker(Side fighterSide)
        {
            this.fighterSide = fighterSide;
        }

        #endregion

        #region Setter

        /// <summary>
        /// Sets the participants of the combat.
        /// </summary>
        /// <param name="participants">Participants of the combat</param>
        public void SetParticipants(ParticipantList participants)
        {
            this.participants = participants;
        }
        #endregion

        #region Queries

        /// <summary>
        /// Gets the IFighters of the opposing faction.
        /// </summary>
        /// <returns>Enemies of this fighter</returns>
        public IEnumerable<IFighter> GetEnemies()
        {
            // Returns an empty sequence instead of throwing when participants were never set.
            return participants == null ? Enumerable.Empty<IFighter>() : participants.GetEnemies(fighterSide.Faction);
        }

        /// <summary>
        /// Gets if there are Allies on the Fighter's Side.
        /// </summary>
        /// <returns>True if there's at least one other Ally, false otherwise</returns>
        public bool HasAllies()
        {
            // Greater than 1 because this fighter counts itself in its own faction: 2 members
            // means one ally.
            return participants != null && participants.FactionFighters(fighterSide.Faction) > 1;
        }

        #endregion

    }
}
