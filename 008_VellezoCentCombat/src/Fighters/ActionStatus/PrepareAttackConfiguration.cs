/*
 * ScriptableObject asset of tuning values for the prepare-attack action. It holds the attack bonus
 * per action spent, a divisor for an extra attack bonus from Discipline, and the maximum defense
 * malus together with a divisor for reducing it by Discipline. It also holds the base roll
 * difficulty and a float multiplier applied to the fatigue cost of attacks made while prepare
 * attack is active. The tooltips describe how each value is meant to be used.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class PrepareAttackConfiguration : ScriptableObject, IPrepareAttackConfiguration
    {
        [Header("Bonus")]
        [Tooltip("Modifier to attack for each action spent")]
        [SerializeField] private int bonusPerAction;
        [Tooltip("The Fighter's DSP divided by this is added as a further attackBonus")]
        [SerializeField] private int bonusDisciplineDivisor;

        [Header("Malus")]
        [Tooltip("Max possible Malus applied to defense for the duration of the Prepare Attack effect. This malus is applied whether the attempt to Prepare Attacksucceeds or not")]
        [SerializeField] private int maxDefenseMalus;
        [Tooltip("The Fighter's DSP divided by this is removed from maxDefenseMalus")]
        [SerializeField] private int malusDisciplineDivisor;

        [Header("Difficulty")]
        [Tooltip("The base difficulty when a roll is necessary")]
        [SerializeField] private int baseDifficulty;

        [Header("Fatigue")]
        [Tooltip("The fatigue cost of Attacks is multiplied by this value (and rounded down) when made with Prepare Attack active")]
        [SerializeField] private float fatigueCostMultiplier;

        public int BonusPerAction => bonusPerAction;

        public int BonusDisciplineDivisor => bonusDisciplineDivisor;

        public int BaseDifficulty => baseDifficulty;

        public int MaxDefenseMalus => maxDefenseMalus;

        public int MalusDisciplineDivisor => malusDisciplineDivisor;

        public float FatigueCostMultiplier => fatigueCostMultiplier;

        private void OnValidate()
        {

        }
    }
}
