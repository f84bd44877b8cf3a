/*
 * Picks which body part of a target an attacker should hit by giving every candidate part a weight
 * and drawing one at random in proportion to those weights. FilterOverkill runs first: if some
 * unarmored part would already kill at minimum damage, parts aimed lower than the best such part
 * are dropped. Each remaining part gains weight from its TargetModifier and from the target's
 * missing stance. It loses weight from recent defense of that part and from armor bypass
 * difficulty, which a soft-spot conduct can soften. The weights are normalized, and if none
 * survive there is a fallback choice.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.AI.Factors;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.AI
{
    /// <summary>
    /// Built without a soft-spot conduct for ordinary strikes, and with one for soft-spot strikes;
    /// IsSoftSpotStrike tells the two apart.
    /// </summary>
    public class BodyPartSelector
    {
        private IBodyPartConduct bpConduct;
        private ISoftSpotConduct softSpotConduct;

        public BodyPartSelector(IBodyPartConduct bpConduct)
        {
            this.bpConduct = bpConduct;
        }

        public BodyPartSelector(IBodyPartConduct bpConduct, ISoftSpotConduct softSpotConduct)
        {
            this.bpConduct = bpConduct;
            this.softSpotConduct = softSpotConduct;
        }

        private bool IsSoftSpotStrike => softSpotConduct != null;

        /// <summary>
        /// Returns null only for a soft-spot strike when no part keeps a usable weight; an ordinary
        /// strike then falls back to the part with the highest TargetModifier.
        /// </summary>
        public IBodyPart Select(IFighter attacker, IFighter target)
        {
            var elements = new List<ProportionValue<IBodyPart>>(); //for ChooseByRandom()
            var filteredBodyParts = FilterOverkill(attacker, target); //to avoid redundant attacks (over kill)
            var defendedTracker = target.RecentlyDefendedBodyParts;
            int missingStance =
                target.Character.NonAbilityStats.Stance.MissingStanceToMax;
            var bypassDiffCalculator = target.Character.BypassDifficultyCalculator;
            int atkAntiArmor = attacker.CurrentWeapon.AntiArmor;
            // A larger skill difference, scaled by the reducer, lowers the multiplier applied to
            // each part's TargetModifier below.
            var skillDiffFactor = new SkillDifferenceWeapon();
            /*less difference means weaker attackers have better chances better hitting armored bodypart,
            plus a general reducer is provided as more means the diff difference becomes almost irrelevant */
            float skillFactor = skillDiffFactor.SkillDifference(attacker, target) *
                                bpConduct.AttackModifierMultiplierReducerBySkill; //Skill Difference
            // Attackers whose attitude lowers damage (multiplier below 1) use a separate armor
            // multiplier, so armor can weigh differently for them.
            float armorMultiplier = (attacker.AttitudeStatus.Attitude.DamageMultiplier < 1)
                ? bpConduct.ArmorMultiplierLowDamageAttitude
                : bpConduct.ArmorMultiplier;

            foreach (var bp in filteredBodyParts)
            {
                var armorBPass = GetArmorBypassDifficulty(bypassDiffCalculator, bp);
                //skill difference factor
                var bpWeight = (bp.TargetModifier * (bpConduct.AttackModifierMultiplier - skillFactor));

                bpWeight -= defendedTracker.GetDefenseBonusModifier(attacker, bp) * bpConduct.AttackModifierMultiplier;
                // Missing stance raises every part's weight, more so on parts that multiply health
                // damage; parts with HealthDamageMultiplier below 1 are counted as 1.
                bpWeight += missingStance * Mathf.Max(bp.HealthDamageMultiplier, 1) * bpConduct.MissingStanceMultiplier;

                // The armor penalty applies only when at least one armor piece covers the part and
                // the total bypass difficulty is positive.
                if (armorBPass.ArmorPieces.Count > 0 && armorBPass.TotalBypassDifficulty > 0)
                {
                    // Despite the name, this takes the covering piece with the highest
                    // ArmorBypassDifficulty, and its AntiArmorResistance is compared with the
                    // weapon's AntiArmor below.
                    var minBypassDifficultyAP = armorBPass.ArmorPieces.Count == 1
                        ? armorBPass.ArmorPieces.ElementAt(0)
                        : armorBPass.ArmorPieces.OrderByDescending(ap => armorBPass.ArmorBypassDifficulty(ap))
                            .First();

                    var bypass = (float)armorBPass.TotalBypassDifficulty;
                    // For soft-spot strikes, armor that is easy enough to bypass (at or below the
                    // acceptable difficulty) is scaled by the reduction factor, so it costs less
                    // weight.
                    if (IsSoftSpotStrike)
                        if (armorBPass.TotalBypassDifficulty <= softSpotConduct.AcceptableBypassDifficulty)
                            bypass *= softSpotConduct.BypassDifficultyWeightReductionFactor;

                    /*Bypass difficulty gets alleviated based on a ratio between attack anti armor and armor anti armor, 
                      armor anti armor value cannot be positive as we clamp it at 0 */
                    int netAntiArmor = Mathf.Min(atkAntiArmor - minBypassDifficultyAP.AntiArmorResistance, 0);
                    // netAntiArmor is never positive, and Clamp01 keeps the final factor between 0
                    // and 1, so this line can only lower the weight.
                    bpWeight -= bypass
                                * armorMultiplier /*ratio between attack damage and armor protection*/
                                * Mathf.Clamp01(1 - netAntiArmor * bpConduct
                                    .AntiArmorMultiplier); //prevent negative value (penalty)
                }

                elements.Add(ProportionValue.Create(bpWeight, bp));
            }

            if (elements.Count > 0)
            {
                // Normalization can discard elements under the threshold, so the result may be
                // empty even though elements was not.
                var normalized = new ProportionNormalizer<IBodyPart>(bpConduct.NormalizeTo, bpConduct.DiscardThreshold)
                    .Normalize(elements).ToList();
                if (normalized.Count > 0)
                    return ProportionValue.ChooseByRandom(normalized).Value;
            }

            if (!IsSoftSpotStrike)
                return target.Character.Body.Parts.OrderByDescending(bp => bp.TargetModifier).First();

            return null;
        }

        /// <summary>
        /// Example: DamageMin 4 with attitude multiplier 1.5 gives threshold 6; against 10 health,
        /// an unarmored part with HealthDamageMultiplier 2 reaches 12 and counts as an instant
        /// kill. If its TargetModifier is 3, every part below 3 is dropped, armored or not, while
        /// parts at 3 or above stay.
        /// </summary>
        private IEnumerable<IBodyPart> FilterOverkill(IFighter attacker, IFighter target)
        {
            var body = target.Character.Body;
            var bodyParts = body.Parts;
            int dmgMin = attacker.CurrentWeapon.DamageMin;
            int targetHealth = target.Character.NonAbilityStats.Health.CurrentHealth;

            var instaKillThreshold =
                (float)dmgMin * attacker.AttitudeStatus.Attitude.DamageMultiplier; //to avoid redundant attack (overkill)
            var bypassDifficultyCalculator = target.Character.BypassDifficultyCalculator;

            //First gather all possible BP that's lower than avg health and has no armor
            var instaKillParts = bodyParts.Where(bp => bp.HealthDamageMultiplier * instaKillThreshold >= targetHealth &&
                                                       GetArmorBypassDifficulty(bypassDifficultyCalculator, bp)
                                                           .TotalBypassDifficulty == 0)
                .ToList();

            //Filter out low target modifier kill points if we have good one
            if (instaKillParts.Count > 0)
            {
                var bestInstaKillTargetModifier = instaKillParts.Max(ikp => ikp.TargetModifier);
                bodyParts = bodyParts.Where(bp => bp.TargetModifier >= bestInstaKillTargetModifier);
            }

            // Without any instant-kill part, all body parts are returned unfiltered.
            return bodyParts;
        }

        private CoveringArmor GetArmorBypassDifficulty(IBypassDifficultyCalculator bypassDifficultyCalculator,
            IBodyPart bp)
        {
            return bypassDifficultyCalculator.CalculateBypassDifficulty(bp);
        }
    }
}
