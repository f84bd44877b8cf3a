/*
 * Supplies the values that AI code reads through IRecoverConduct to weight the Recover action from
 * the performer's Stance. The Stance thresholds are integers, while the weight and the multipliers
 * are floats, so code combining them mixes int and float arithmetic. The multipliers scale the
 * lack of Stance, Stance superiority over the strongest opponent and damage taken since the last
 * turn. The asset does not check how TopStanceAllowed and SafeStance relate to each other, so
 * their ordering is left to whoever edits it.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts
{
    [CreateAssetMenu(fileName = "Recover Conduct", menuName = "Cent/Combat/AI/Recover Conduct")]
    public class RecoverConduct : ScriptableObject, IRecoverConduct
    {
        [SerializeField]
        [Tooltip("Above this value, Stance is considered too high and the weight aimed at making the selection of this action impossible isapplied")]
        private int topStanceAllowed;

        [SerializeField]
        [Tooltip("Weight applied if Stance is above TopStanceAllowed")]
        private float aboveTopStanceWeight;

        [SerializeField]
        [Tooltip("Above this value (and only above this value), Stance is considered Safe and the difference between current Stance and this value is used to reduce the weight of Recover")]
        private int safeStance;

        [SerializeField]
        [Tooltip("The lack of Stance is multiplied by this value")]
        private float lackMultiplier;

        [SerializeField]
        [Tooltip("If the opponent with the highest Stance has less Stance than the performer, the difference is multiplied by this value to reduce the weight of Recover")]
        private float superiorStanceMultiplier;

        [SerializeField]
        [Tooltip("If this fighter's Stance has been damaged since his last turn, the damage is multiplied by this value to reduce the weight of Recover")]
        private float damageSinceLastTurnMultiplier;

        public int TopStanceAllowed => topStanceAllowed;
        public float AboveTopStanceWeight => aboveTopStanceWeight;
        public int SafeStance => safeStance;
        public float LackMultiplier => lackMultiplier;
        public float SuperiorStanceMultiplier => superiorStanceMultiplier;
        public float DamageSinceLastTurnMultiplier => damageSinceLastTurnMultiplier;

        private void OnValidate()
        {
        }
    }
}
