/*
 * Pairs the artillery and leader drill penalty configurations so they travel as one object; both
 * are set in the constructor, never replaced, and exposed only through their interfaces.
 */
namespace Vellezo.Cent.Camp.Training
{
    public class DrillPenaltySet
    {
        readonly IArtilleryPenaltyConfiguration artilleryPenaltySettings;
        readonly ILeaderDrillPenaltyConfiguration leaderPenaltySettings;


        public DrillPenaltySet(IArtilleryPenaltyConfiguration artilleryPenaltySettings, ILeaderDrillPenaltyConfiguration leaderPenaltySettings)
        {
            this.artilleryPenaltySettings = artilleryPenaltySettings;
            this.leaderPenaltySettings = leaderPenaltySettings;
        }


        public IArtilleryPenaltyConfiguration ArtilleryPenaltySettings { get{ return artilleryPenaltySettings; } }

        public ILeaderDrillPenaltyConfiguration LeaderPenaltySettings { get{ return leaderPenaltySettings; } }
    }
}
