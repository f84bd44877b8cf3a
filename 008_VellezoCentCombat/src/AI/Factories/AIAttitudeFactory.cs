/*
 * Holds four Attitude assets and one AttitudeConduct for each. Every call to a Make method builds
 * a new AttitudeWeigher that combines an Attitude, its conduct and a DifferentFactorsCalculator.
 * The four methods differ only in the stance-difference and relevant-factor calculators they
 * choose, and all of them set the weapon skill difference. Only the cautious method takes an
 * aggressiveness value, which it passes to RelevantFactorCareful.
 */
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.AI.Factors;
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Factories {
    [CreateAssetMenu(fileName = "AI Attitude Factory", menuName = "Cent/Combat/AI/Attitude Factory")]
    public class AIAttitudeFactory : ScriptableObject, IAIAttitudeFactory {
        [Header("Conducts")]
        [SerializeField] AttitudeConduct conductNormal;
        [SerializeField] AttitudeConduct conductSwift;
        [SerializeField] AttitudeConduct conductForceful;
        [SerializeField] AttitudeConduct conductCautious;

        [Header("Attitudes")]
        [SerializeField] Attitude normal;
        [SerializeField] Attitude swift;
        [SerializeField] Attitude forceful;
        [SerializeField] Attitude cautious;

        /// <summary>
        /// Normal and Swift both use StanceDifferenceDisadvantage. Normal uses RelevantFactorNull
        /// as its relevant factor.
        /// </summary>
        public AttitudeWeigher MakeCalculatorNormal() {
            var stanceCalc = new StanceDifferenceDisadvantage();
            var relFactor = new RelevantFactorNull();
            var factorsCalc = new DifferentFactorsCalculator(stanceCalc, relFactor) {
                SkillDifferenceCalculator = new SkillDifferenceWeapon()
            };
            return new AttitudeWeigher(normal, conductNormal, factorsCalc);
        }

        /// <summary>
        /// Differs from Normal only in its RelevantFactorQuickness and in its own Attitude and
        /// conduct.
        /// </summary>
        public AttitudeWeigher MakeCalculatorSwift() {
            var stanceCalc = new StanceDifferenceDisadvantage();
            var relFactor = new RelevantFactorQuickness();
            var factorsCalc = new DifferentFactorsCalculator(stanceCalc, relFactor) {
                SkillDifferenceCalculator = new SkillDifferenceWeapon()
            };
            return new AttitudeWeigher(swift, conductSwift, factorsCalc);
        }

        /// <summary>
        /// The only Attitude here built on StanceDifferenceAggressive, with RelevantFactorStrength
        /// as its relevant factor.
        /// </summary>
        public AttitudeWeigher MakeCalculatorForceful() {
            var stanceCalc = new StanceDifferenceAggressive();
            var relFactor = new RelevantFactorStrength();
            var factorsCalc = new DifferentFactorsCalculator(stanceCalc, relFactor) {
                SkillDifferenceCalculator = new SkillDifferenceWeapon()
            };
            return new AttitudeWeigher(forceful, conductForceful, factorsCalc);
        }

        /// <summary>
        /// Uses StanceDifferenceProtective, and the aggressiveness argument goes only to
        /// RelevantFactorCareful.
        /// </summary>
        public AttitudeWeigher MakeCalculatorCautious(int aggressiveness) {
            var stanceCalc = new StanceDifferenceProtective();
            var relFactor = new RelevantFactorCareful(aggressiveness);
            var factorsCalc = new DifferentFactorsCalculator(stanceCalc, relFactor) {
                SkillDifferenceCalculator = new SkillDifferenceWeapon()
            };
            return new AttitudeWeigher(cautious, conductCautious, factorsCalc);
        }

        private void OnValidate() {
        }
    }
}
