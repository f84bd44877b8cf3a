using Vellezo.Cent.Combat.Fighters;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat
{
    /// <summary>
    /// Accounts for how many ally, enemy, or other Fighters have been Ko'ed.
    /// </summary>
    public class CombatKoTracker
    {
        /// <summary>
        /// Fighters stay here for the whole battle, so the KO counts only grow.
        /// </summary>
        private List<IFighter> koFighters;
        private bool allEnemiesKo;
        private int killedByPlayer;
        private int killedByPerson;

        /// <summary>
        /// Instantiates the core properties.
        /// </summary>
        public CombatKoTracker()
        {
            this.koFighters = new List<IFighter>();
            this.allEnemiesKo = false;
            this.killedByPlayer = 0;
            this.killedByPerson = 0;
        }

        /// <summary>
        /// The Fighters who have been Ko'ed so far, regardless of team.
        /// </summary>
        public IReadOnlyCollection<IFighter> KoFighters => this.koFighters;

        /// <summary>
        /// Whether all Enemy Fighters have been Ko'ed and finished spawning.
        /// </summary>
        public bool AllEnemiesKo { get => this.allEnemiesKo; set => this.allEnemiesKo = value; }

        /// <summary>
        /// The number of Enemies who are currently KO.
        /// </summary>
        public int KoEnemies => koFighters
            .Where(f => !f.Side.IsPlayerSide)
            .Count();

        /// <summary>
        /// The number of Allies who are currently KO.
        /// </summary>
        public int KoAllies => koFighters
            .Where(f => f.Side.IsPlayerSide)
            .Count();

        /// <summary>
        /// The number of Enemies who have been KO'ed by the player.
        /// </summary>
        public int KilledByPlayer { get => killedByPlayer; set => killedByPlayer = value; }

        /// <summary>
        /// The number of Enemies who have been Ko'ed by a character other than the player.
        /// </summary>
        public int KilledByPerson { get => killedByPerson; set => killedByPerson = value; }

        /// <summary>
        /// Adds a Ko'ed Fighter to the list of Ko'ed Fighters, regardless of team.
        /// </summary>
        public void AddKoFighter(IFighter koFighter)
        {
            // No duplicate check; the same fighter added twice is counted twice.
            this.koFighters.Add(koFighter);
        }
    }
}
