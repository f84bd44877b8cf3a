/*
 * Combines a nurturing score with a settable advice bonus and caps the total at a fixed maximum.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class GenerationNurturing
    {
        private int currentNurturingScore;

        private int adviceBonus;

        private int maxAllowed;

        public GenerationNurturing(int currentNurturingScore, int maxAllowed)
        {
            this.currentNurturingScore = currentNurturingScore;
            this.maxAllowed = maxAllowed;
        }

        public int CurrentNurturingScore { get => currentNurturingScore; }
        public int MaxAllowed { get => maxAllowed; }

        public int AdviceBonus { get => adviceBonus; set => adviceBonus = value; }
        /// <summary>
        /// The bonus is added before the cap, so score 7 plus bonus 5 with MaxAllowed 10 gives 10.
        /// No lower bound is applied.
        /// </summary>
        public int EffectiveScore { get => Mathf.Min(currentNurturingScore + adviceBonus, MaxAllowed); }
    }
}
