/*
 * An immutable result that carries morale, stress and troop opinion changes, plus static helpers
 * that write it into turn buffers. Morale and stress go to the turn change buffer and troop
 * opinion to the opinions buffer, through separate overloads.
 */
using Vellezo.Cent.Camp.Buffers;

namespace Vellezo.Cent.Camp.Training.Stress
{
    public class StressConsequence
    {
        private readonly int morale;
        private readonly int stressVariation;
        private readonly int troopOpinion;


        public StressConsequence(int morale, int stressVariation, int troopOpinion)
        {
            this.morale = morale;
            this.stressVariation = stressVariation;
            this.troopOpinion = troopOpinion;
        }


        public int Morale { get { return morale; } }
        public int StressVariation { get { return stressVariation; } }
        public int TroopOpinion { get { return troopOpinion; } }
    }


    internal static class StressConsequenceApplier
    {
        /// <summary>
        /// Each overload writes only its own fields, so applying a full consequence needs both
        /// calls.
        /// </summary>
        public static void ApplyConsequence(StressConsequence consequence, TurnChangeBuffer turnChangebuffer)
        {
            turnChangebuffer.AssignBasicMorale(consequence.Morale);
            turnChangebuffer.AssignStress(consequence.StressVariation);
        }

        public static void ApplyConsequence(StressConsequence consequence, OpinionsChangeBuffer turnBufferOpinions)
        {
            turnBufferOpinions.AssignTroop(consequence.TroopOpinion);
        }
    }
}
