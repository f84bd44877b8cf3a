/*
 * Bundles the enemy leader, rear officer and standard bearer so they travel as one constructor
 * argument; EnemyFightingUnit copies all three out in its constructor. The readonly fields are
 * assigned once, so the set cannot change after construction.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Formation.NpcSpawning;
using Vellezo.Cent.Combat.Spawning;

namespace Vellezo.Cent.Combat.Formation
{
    public class EnemyOfficerSet
    {
        readonly FormationLeaderNpc leader;
        readonly IFormationRearOfficer rearOfficer;
        readonly IStandardBearer standardBearer;

        public EnemyOfficerSet(FormationLeaderNpc leader, IFormationRearOfficer rearOfficer, IStandardBearer standardBearer)
        {
            this.leader = leader;
            this.rearOfficer = rearOfficer;
            this.standardBearer = standardBearer;
                  
        }

        public FormationLeaderNpc Leader
        {
            get { return this.leader; }
        }

        public IFormationRearOfficer RearOfficer
        {
            get { return this.rearOfficer; }
        }

        public IStandardBearer StandardBearer
        {
            get { return standardBearer; }
        }
    }
}
