/*
 * Serializable bundle of four integer penalties (impetus, troop opinion, Caesar opinion and valor)
 * that can be set either in the inspector or through the constructor.
 */
using System;

namespace Vellezo.Cent.Combat.Formation
{
    [Serializable]
    public class CravenPenalty
    {
        [UnityEngine.SerializeField] private int penaltyImpetus;
        [UnityEngine.SerializeField] private int penaltyTroopOpinion;
        [UnityEngine.SerializeField] private int penaltyCaesarOpinion;
        [UnityEngine.SerializeField] private int penaltyValor;

        public CravenPenalty(int impetus, int troopOpinion, int caesarOpinion, int valor)
        {
            penaltyImpetus = impetus;
            penaltyTroopOpinion = troopOpinion;
            penaltyCaesarOpinion = caesarOpinion;
            penaltyValor = valor;
        }

        /// <summary>
        /// True when at least one penalty is nonzero; negative values count too, since only
        /// inequality with zero is tested.
        /// </summary>
        public bool AnyPenalty => penaltyImpetus != 0 || penaltyTroopOpinion != 0 ||
                                  penaltyCaesarOpinion != 0 || penaltyValor != 0;

        public int PenaltyImpetus => penaltyImpetus;

        public int PenaltyTroopOpinion => penaltyTroopOpinion;

        public int PenaltyCaesarOpinion => penaltyCaesarOpinion;

        public int PenaltyValor => penaltyValor;
    }
}
