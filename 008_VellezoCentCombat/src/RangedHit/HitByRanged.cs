/*
 * Resolves a ranged hit on a character. SelectBodyPart draws the struck part at random, weighted
 * by attacker skill plus each part's target modifier. Hit then rolls weapon damage and scales it
 * by strength. It runs the armor bypass contest with skill shifted by the distance tier, caps
 * damage by armor unless bypassed and derives fatigue damage from the result. Every table and
 * calculator comes from the configuration given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Modifiers.Identifiers;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.RangedHit
{
    public class HitByRanged
    {
        private IHitByRangedConfiguration settings;
        
        /// <summary>
        /// Created once per instance and reused by every Hit call.
        /// </summary>
        private FinalDamageCalculator damageCalculator;
        
        public HitByRanged(IHitByRangedConfiguration settings)
        {
            this.settings = settings;
            this.damageCalculator = new FinalDamageCalculator(new DamageReducer());
        }

        /// <summary>
        /// Each part weighs attackerSkill plus its TargetModifier, so skill 10 and modifier -3 give
        /// 7. With excludeLowerBody true, parts flagged LowerBody get no entry and cannot be
        /// chosen.
        /// </summary>
        public IBodyPart SelectBodyPart(Character victim, int attackerSkill, bool excludeLowerBody)
        {
            // Get all Body Parts with their weight
            List<ProportionValue<IBodyPart>> potentialBodyParts = new List<ProportionValue<IBodyPart>>();
            IEnumerable<IBodyPart> availableBodyParts = victim.Body.Parts;

            foreach (var bodyPart in availableBodyParts)
            {
                if(!excludeLowerBody || !bodyPart.LowerBody)
                {
                    int proportion = attackerSkill + bodyPart.TargetModifier;
                    potentialBodyParts.Add(ProportionValue.Create<IBodyPart>(proportion, bodyPart));
                }
            }
            
            // Normalize to avoid total cancellation
            potentialBodyParts = new ProportionNormalizer<IBodyPart>(settings.BpSelectionNormalization.NormalizeTo,
                settings.BpSelectionNormalization.DiscardThreshold).Normalize(potentialBodyParts, true).ToList();
            
            return ProportionValue.ChooseByRandom(potentialBodyParts).Value;
        }

        /// <summary>
        /// Weapons match by TypeId and distance tiers by exact Range, with the first match winning.
        /// If either lookup fails, this throws ArgumentOutOfRangeException.
        /// </summary>
        public HitByRangedResult Hit(Character victim, IBodyPart bpTarget, string rangedWpnId, int attackerSkill, int attackerStrength, int distance)
        {
            var rangedWeapon = settings.RangedWeapons.FirstOrDefault(rw => rw.TypeId == rangedWpnId);
            if (rangedWeapon != null)
            {
                // Roll damage
                int rawDamageDone = DamageRoller.RollDamage(rangedWeapon, RandomLocator.RandomGenerator);
                // The strength-adjusted value, not the raw roll, is what armor later reduces.
                rawDamageDone = settings.StrengthDamageCalculator.GetDamage(attackerStrength, rangedWeapon.StrengthDivisor, rawDamageDone);

                // Bypass fight
                CoveringArmor bpCoveringArmor = victim.BypassDifficultyCalculator.CalculateBypassDifficulty(bpTarget);
                IDistanceDifficulty rangedDistance = settings.Distances.FirstOrDefault(d => d.Range == distance) ?? throw new ArgumentOutOfRangeException("distance", $"Can't find tier Ranged Distance of tier {distance}");                
                // Only the bypass contest sees this shifted skill: skill 12 at a tier with
                // modifier -2 gives 10. SelectBodyPart receives whatever skill its caller passes.
                int attackerSkillByDistance = attackerSkill + rangedDistance.BypassSkillModifier;
                ArmorBypassParameterSet bypassParams = this.CalculateArmorBypassParameters(bpCoveringArmor, victim, rangedWeapon, attackerSkillByDistance);
                
                ArmorBypassChecker bypassChecker = new ArmorBypassChecker(settings.ArmorBypassSettings, settings.ArmorProtectionSettings);
                ArmorBypassResult armorBypassResult = bypassChecker.CheckArmorBypass(bpCoveringArmor, bypassParams, rangedWeapon.AntiArmor);
                
                // Apply damage reduction
                int maxDamageReduction = this.GetMaxDamageReduction(armorBypassResult, rangedWeapon);
                // Final damage combines the armor cap, which is 0 when bypassed, with the body
                // part's HealthDamageMultiplier. Fatigue below uses the resulting effective
                // damage.
                ArmorReducedDamage armorReducedDamage = damageCalculator.FinalDamage(rawDamageDone, maxDamageReduction, bpTarget.HealthDamageMultiplier);
                
                // Apply auto-fatigue according to BP killed
                int fatigueDamage = BodyPartAccessoryDamage.FatigueBodyPartDamage(bpTarget, armorReducedDamage.EffectiveDamage, victim.NonAbilityStats.Health.MaxHealth);

                return new HitByRangedResult(victim, bpTarget, armorReducedDamage, fatigueDamage);
            }
            else
            {
                // Nothing has been rolled when this is raised.
                throw new ArgumentOutOfRangeException("rangedWeapon", "Can't find the Ranged Weapon with id " + rangedWpnId);
            }
        }

        /// <summary>
        /// Returns a bare outcome when the contest is decided in advance. Otherwise it returns
        /// difficulty modifiers from skill, weapon reach and accuracy, plus success modifiers from
        /// the victim's fatigue and morale.
        /// </summary>
        private ArmorBypassParameterSet CalculateArmorBypassParameters(CoveringArmor bpCoveringArmor, Character victim,
            IRangedWeaponData rangedWeapon, int attackerSkillByDistance)
        {
            ArmorBypassCalculator bypassCalculator = new ArmorBypassCalculator(settings.ArmorBypassSettings);
            PotentialOutcomes automaticOutcomes = bypassCalculator.PossibleOutcome(bpCoveringArmor.TotalBypassDifficulty);

            // These two outcomes return before the victim's fatigue and morale are read.
            if (automaticOutcomes == PotentialOutcomes.Impossible || automaticOutcomes == PotentialOutcomes.AutomaticVictory)
            {
                return new ArmorBypassParameterSet(automaticOutcomes);
            }
            
            // Bypass Difficulty Modifiers
            ArmorBypassModifierSet modifierSet = bypassCalculator.BypassModifier(bpCoveringArmor.TotalBypassDifficulty,attackerSkillByDistance,
                rangedWeapon.BypassReach, rangedWeapon.BypassAccuracy, false);
                    
            // Success modifiers
            var successModifiers = new ModifierList();
            NonAbilitySet targetStats = victim.NonAbilityStats;
            StatInterpreterSet statDecipherers = this.settings.StatInterpreters;
            // Interpreter results are negated: a fatigue result of 2 becomes -2 tagged
            // OpponentFatigue in the attacker's success list. Morale, read from current morale, is
            // handled the same way.
            int fatigueModifier = - statDecipherers.FatigueDecipherer.GetFatigueModifier(targetStats.Fatigue.FatigueLevel());
            int moraleModifier = - statDecipherers.MoraleDecipherer.GetMoraleModifier(targetStats.Morale.CurrentMorale);
            successModifiers.Add(new ModifierExpression(ModifierTypeAction.OpponentFatigue, fatigueModifier));
            successModifiers.Add(new ModifierExpression(ModifierTypeAction.OpponentMorale, moraleModifier));
            
            // Success parameters
            return new ArmorBypassParameterSet(modifierSet, successModifiers);
        }

        /// <summary>
        /// Armor that was not bypassed caps damage, computed from weapon AntiArmor against the hit
        /// armor's resistance and protection. Bypassed armor gives 0.
        /// </summary>
        private int GetMaxDamageReduction(ArmorBypassResult armorBypassResult, IRangedWeaponData rangedWeapon)
        {
            // Impose damage reduction limits
            DamageProtectionCalculator protectionCalculator = new DamageProtectionCalculator(this.settings.ArmorProtectionSettings);
            if (!armorBypassResult.IsBypassed)
            {
                return protectionCalculator.CalculateDamageProtection(rangedWeapon.AntiArmor,
                    armorBypassResult.ArmorHit.AntiArmorResistance, armorBypassResult.ArmorHit.DamageProtection);
            }

            return 0;
        }
    }
}
