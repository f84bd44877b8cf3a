/*
 * Groups what drill code needs from a leader: training slots, full attributes and a troop opinion.
 * All three references are readonly, set only in the constructor, and none is checked for null.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Opinions;


namespace Vellezo.Cent.Camp.Training
{
    public class DrillLeader
    {
        readonly TrainingSlotsPile              leaderTrainingSlots;
        readonly IAttributeSet                  fullAttributes;
        readonly ILevelableOpinion              troopOpinion;



        public DrillLeader(TrainingSlotsPile leaderTrainingSlots, IAttributeSet fullAttributes, ILevelableOpinion troopOpinion)
        {
            this.leaderTrainingSlots = leaderTrainingSlots;
            this.fullAttributes = fullAttributes;
            this.troopOpinion = troopOpinion;
        }


        public TrainingSlotsPile LeaderTrainingSlots { get{ return leaderTrainingSlots; } }

        public IAttributeSet FullAttributes { get{ return fullAttributes; } }

        public ILevelableOpinion TroopOpinion { get { return troopOpinion; } }
    }
}
