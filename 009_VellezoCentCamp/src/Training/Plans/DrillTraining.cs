/*
 * Gathers the numbers for a drill session: discipline and endurance gains looked up by intensity,
 * an artillery gain that depends on whether artillery is active, and an efficiency factor. The
 * constructor unpacks the leader, progress and penalty bundles into fields. Intensity and the
 * artillery flag stay mutable and are read fresh on each call. Efficiency combines two penalties:
 * one for drilling artillery with the whole century, and one for a leader using extra training
 * slots, which the leader's intellect and a poor troop opinion adjust.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Camp.Training.Progress;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Plans
{
    public class DrillTraining : IIntensitySettableTraining
    {
        int intensity;
        bool isArtilleryActive;

        readonly TrainingSlotsPile leaderTrainingSlots;
        readonly IAttributeSet leaderFullAttributes;
        readonly ILevelableOpinion troopOpinion;
        readonly ITrainingProgress disciplineProgress;
        readonly ITrainingProgress enduranceProgress;
        readonly IArtilleryProgress artilleryProgress;

        readonly IArtilleryPenaltyConfiguration artilleryPenaltySettings;
        readonly ILeaderDrillPenaltyConfiguration leaderPenaltySettings;

        public DrillTraining(int initIntensity, bool isArtilleryActive, DrillLeader leaderData, DrillProgressSet progressSet, DrillPenaltySet penaltySettings)
        {
            intensity = initIntensity;
            this.isArtilleryActive = isArtilleryActive;
            leaderTrainingSlots = leaderData.LeaderTrainingSlots;
            leaderFullAttributes = leaderData.FullAttributes;
            troopOpinion = leaderData.TroopOpinion;
            disciplineProgress = progressSet.DisciplineProgress;
            enduranceProgress = progressSet.EnduranceProgress;
            artilleryProgress = progressSet.ArtilleryProgress;

            artilleryPenaltySettings = penaltySettings.ArtilleryPenaltySettings;
            leaderPenaltySettings = penaltySettings.LeaderPenaltySettings;
        }

        public int Intensity { get => intensity; set => intensity = value; }
        public bool IsArtilleryActive { get => isArtilleryActive; set => isArtilleryActive = value; }

        public int DisciplineTraining()
        {
            return disciplineProgress.GetProgress(intensity);
        }

        public int EnduranceTraining()
        {
            return enduranceProgress.GetProgress(intensity);
        }

        public int ArtilleryTraining()
        {
            if (!isArtilleryActive)
            {
                return artilleryProgress.InactiveProgress;
            }
            // Example of the active case: ActiveProgress 5, bonus 2 and intensity 3 give 5 + 3*2 =
            // 11. The inactive value ignores intensity.
            return artilleryProgress.ActiveProgress + Intensity * artilleryProgress.ActivePerDrillBonus;
        }

        public float DrillEfficiency(bool isWholeCentury, int centurySize)
        {
            float efficiency = 1;
            if(isWholeCentury && isArtilleryActive)
            {
                // The artillery penalty is spread over the century. With centurySize 80 and
                // MaxDrillPenalty 8 this removes 0.1, leaving 0.9 before the leader factor
                // multiplies it.
                efficiency -= (1.0f / centurySize) * artilleryPenaltySettings.MaxDrillPenalty;
            }
            return efficiency * EfficiencyByBusyLeader();
        }

        public float EfficiencyByBusyLeader()
        {
            float efficiency = 1;
            // Example: 2 extra slots at 0.1 each leave 0.8.
            efficiency -= leaderTrainingSlots.UsedExtra * leaderPenaltySettings.PenaltyPerExtraSlot;
            // A leader with no extra slots in use keeps full efficiency and skips the intellect
            // and opinion adjustment entirely.
            if(!Mathf.Approximately(efficiency, 1))
            {
                // Intellect above 50 raises the result and intellect below 50 lowers it. For
                // example, intellect 70 with a span of 10 gives (70 - 50) / 10 = 2.
                var intImpact = (leaderFullAttributes.Intellect - 50) / leaderPenaltySettings.ReductionByIntSpan;
                if(troopOpinion.GetLevel() < 0)
                {
                    // Only a negative opinion level counts, and it lowers the impact further: a
                    // level of -1 turns the 2 above into 1.
                    intImpact += troopOpinion.GetLevel();
                }
                if (intImpact != 0)
                {
                    efficiency += MathHelper.PercentageToUnitInterval(intImpact);
                }
                // Keeps the factor within 0..1 whatever the penalty and impact add up to.
                efficiency = Mathf.Clamp01(efficiency);
            }
            return efficiency;
        }
    }
}
