/*
 * Stores weights and multipliers that AI code reads through IOpponentSelectionConduct when
 * choosing an opponent. The integer fields are flat weights tied to situations such as a defensive
 * Attitude, Defensive Focus, Prepare Attack or protecting allies. The two float fields are
 * multipliers for lacking Health and lacking Stance.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts
{
    public class OpponentSelectionConduct : ScriptableObject, IOpponentSelectionConduct
    {
        [SerializeField]
        private int defensiveAttitudeWeight;

        [SerializeField]
        private int defensiveFocusWeight;

        [SerializeField]
        private int prepareAttackWeight;

        [SerializeField]
        private int protectingAlliesWeight;

        [SerializeField]
        private float lackingHealthMultiplier;

        [SerializeField]
        private float lackingStanceMultiplier;

        public int DefensiveAttitudeWeight => defensiveAttitudeWeight;
        public int DefensiveFocusWeight => defensiveFocusWeight;
        public int PrepareAttackWeight => prepareAttackWeight;
        public float LackingHealthMultiplier => lackingHealthMultiplier;
        public float LackingStanceMultiplier => lackingStanceMultiplier;
        public int ProtectingAlliesWeight => protectingAlliesWeight;

        private void OnValidate()
        {
        }
    }
}
