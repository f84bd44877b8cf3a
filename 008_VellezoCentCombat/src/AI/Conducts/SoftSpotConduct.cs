/*
 * Holds the values that AI code reads through ISoftSpotConduct to gate and weight Soft Spot
 * Strikes. The Space attributes split them into three groups in the Inspector: the base strike and
 * weapon weights, the bypass-difficulty reduction with its cut-off, and the minimum Weapon Skill.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts
{
    [CreateAssetMenu(fileName = "Soft Spot Conduct", menuName = "Cent/Combat/AI/Soft Spot Conduct")]
    public class SoftSpotConduct : ScriptableObject, ISoftSpotConduct
    {
        [SerializeField]
        [Tooltip("Weight applied to Soft Spot Strikes")]
        private int softSpotWeight;

        [SerializeField]
        [Tooltip("Multiplies the Soft Spot Modifier of the Weapon")]
        private float softSpotWeaponWeight;

        [Space]
        [SerializeField]
        [Tooltip("The smaller this value, the less importance Bypass Difficulty will have in reducing the weight of a specific Body Part as a target for a Soft Spot Strike, unless the Armor Bypass Difficulty is above the Acceptable Bypass Difficulty.")]
        private float bypassDifficultyWeightReductionFactor;

        [SerializeField]
        [Tooltip("Above this Armor Bypass Difficulty, bypassDifficultyWeightReductionFactor is not applied")]
        private int acceptableBypassDifficulty;

        [Space]
        [SerializeField]
        [Tooltip("If the performer's Weapon Skill is below this value, it will never use Soft Spot Strikes")]
        private int reqWeaponSkill;

        /// <summary>
        /// Property order differs from field order; the Inspector shows the fields in declaration
        /// order, not the order of these properties.
        /// </summary>
        public float SoftSpotWeaponWeight => softSpotWeaponWeight;
        public int SoftSpotWeight => softSpotWeight;
        public float BypassDifficultyWeightReductionFactor => bypassDifficultyWeightReductionFactor;
        public int AcceptableBypassDifficulty => acceptableBypassDifficulty;
        public int ReqWeaponSkill => reqWeaponSkill;

        private void OnValidate()
        {
        }
    }
}
