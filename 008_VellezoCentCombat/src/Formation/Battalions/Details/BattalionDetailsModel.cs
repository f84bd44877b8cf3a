/*
 * Turns a player or an enemy fighting unit into one read-only record holding the battalion, three
 * officers and a side flag. The details controller therefore never needs to know which side it is
 * showing. Every field is readonly and set once by whichever constructor is used.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Details
{
    public class BattalionDetailsModel
    {

        readonly bool isPlayer;
        readonly Battalion battalion;
        readonly IFormationLeader leader;
        readonly IFormationRearOfficer rearOfficer;
        readonly IStandardBearer standardBearer;

        public BattalionDetailsModel(PlayerFightingUnit playerFormation)
        {
            this.isPlayer = true;
            this.battalion = playerFormation.Battalion;
            // The player side reads its officers from PlayerLeader, FormationRearOfficer and
            // FormationSignifer. The enemy constructor reads differently named members, but both
            // fill the same three fields.
            this.leader = playerFormation.PlayerLeader;
            this.rearOfficer = playerFormation.FormationRearOfficer;
            this.standardBearer = playerFormation.FormationSignifer;
        }

        public BattalionDetailsModel(EnemyFightingUnit enemyFormation)
        {
            this.isPlayer = false;
            this.battalion = enemyFormation.Battalion;
            this.leader = enemyFormation.Leader;
            this.rearOfficer = enemyFormation.RearOfficer;
            this.standardBearer = enemyFormation.StandardBearer;
        }

        public bool IsPlayer => isPlayer;
        public Battalion Battalion => battalion;
        public IFormationLeader Leader => leader;
        public IFormationRearOfficer RearOfficer => rearOfficer;
        public IStandardBearer StandardBearer => standardBearer;
    }
}
