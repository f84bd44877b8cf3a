/*
 * Supplies the numbers for a trick attack: the action roller with all its modifiers, the stance
 * damage values, the attacker's loss on failure, the fatigue cost and the
 * expectations-satisfaction values. Both fighters' base modifier comes from the same formula:
 * intellect plus awareness over one divisor, added to a combat skill over another. The attacker
 * uses weapon skill and the defender uses defense skill. Modifier building, fatigue cost and
 * satisfaction come from the ActionSupport base, while the divisors and the recovered stance come
 * from the injected settings asset.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;

namespace Vellezo.Cent.Combat.Actions.Support
{
    public class ActionSupportTrick : ActionSupport
    {
        private readonly IActionSupportDataTrick settings;
        private readonly IFighter attacker, defender;
        /// <summary>
        /// Built once in the constructor from the same two fighters and returned as is by Actors.
        /// </summary>
        private readonly ActorsEssential actors;

        public ActionSupportTrick
        (
            IFighter attacker,
            IFighter defender,
            IActionSupportDataTrick settings
        ) : base(settings)
        {
            this.settings = settings;
            this.attacker = attacker;
            this.defender = defender;
            actors = new(attacker, defender);
        }

        public ActorsEssential Actors => actors;

        public ActionRoller MakeActionRoller()
        {
            /* Circumstance Considered
             *
             * 1. Base (attacker skill, defender skill) +
             * 2. Formation --> attacking/protecting bonus/malus due to battle formation +
             * 3. Non-ability stats --> bonus/malus based on performer's level of Stance or Fatigue +
             * 4. Attitude --> bonus/malus based on attitude held by each fighter +
             * 5. Intimidation Status --> malus for opponent accounting for the performer's one, bonus/malus for performer due to intimidation targeting himself +
             * 6. Defense Focus --> defender's bonus +
             * 7. Prepared Attack --> special single-allowance malus on each attack +
             * 8. Accuracy of the attacker's weapon. Distinct bonus added for Projectile-type weapons +
             * 9. Defender Guard with shield due to special shield effects +
             * 10. Weapon Reach: Attack modifiers coming from the weapon's nature
             * 11. No Shield Ability malus for defender when wielding weapon confined to one hand (has handEncumberment)
            */

            var attackerCharacter = attacker.Character;
            var defenderCharacter = defender.Character;

            var attackerWeaponSkill = CombatValuesRetriever.GetWeaponSkill(attackerCharacter);
            var defenderDefenseSkill = CombatValuesRetriever.GetDefenseSkill(defenderCharacter);

            // Both sides go through TrickModifier, so each side's base value mixes intellect,
            // awareness and a combat skill.
            int attackerTrickModifier = TrickModifier(GetTrickAttributes(attacker), attackerWeaponSkill);
            int defenderTrickModifier = TrickModifier(GetTrickAttributes(defender), defenderDefenseSkill);

            /**************************************************/

            var builder = MakeModifierListProducer();
            builder.BaseModifiers(attackerTrickModifier, defenderTrickModifier);
            builder.FormationAttackModifier(attacker);
            builder.FormationProtectionModifier(defender);
            builder.NonAbilityStatsModifiers(attackerCharacter.NonAbilityStats, false);
            // The same method is called twice, with false for the attacker's stats and true for
            // the defender's.
            builder.NonAbilityStatsModifiers(defenderCharacter.NonAbilityStats, true);
            builder.AttitudeAttackerModifier(attacker);
            builder.AttitudeDefenderModifier(defender);
            builder.IntimidatedPerformerModifier(attacker);
            builder.IntimidatedOpponentModifier(defender);
            builder.DefenseFocusModifier(defender);
            builder.PreparedAttackModifier(attacker);
            builder.WeaponAccuracyModifier(attacker);
            builder.ShieldGuardModifier(defender);
            builder.WeaponReachModifier(attacker, defender);

            //ConfinedShieldless malus here applies
            builder.ConfinedShieldlessModifier(defender);

            // BuildActionRoller in the base class turns the collected modifiers into the roller,
            // and FailedStanceLossDivisor later reads that roller's TotalModifier.
            return BuildActionRoller(builder);
        }

        public int StanceRecovered() => settings.StanceRecovered;

        #region Combat Stance Damage methods

        public int BaseStanceDamage() => StanceLossProducer.TrickBaseStanceLoss();

        public int IntellectStanceDamage() => StanceLossProducer.TrickLossByIntellect(GetIntellect(attacker));

        #endregion Combat Stance Damage methods

        #region Trick Failed

        public int FailedStanceLoss(int divisor)
        {
            // There is no loss at all when the attacker's intellect is at least the defender's.
            // With 12 against 12 this returns 0 without rolling; with 10 against 14 a loss is
            // rolled.
            if (GetIntellect(attacker) >= GetIntellect(defender)) return 0;

            var minMax = StanceLossProducer.RangeStrikeFailedStanceLoss();
            // The range is the one StanceLossProducer gives for failed strikes, and it is passed
            // with the divisor and the base class's GetRandom() to RollFailedAttackStanceLoss.
            return StanceLossProducer.RollFailedAttackStanceLoss(minMax.Min, minMax.Max, divisor, GetRandom());
        }

        public AttackerLossDivisor FailedStanceLossDivisor(ActionRoller actionRoller)
        {
            var attackerCharacter = attacker.Character;
            var defenderCharacter = defender.Character;
            // The result depends on both fighters' current Stance and on the roller's total
            // modifier, so it must be called with the roller built for this same attack.
            return StanceLossProducer.FailedAttackStanceLossDivisor(attackerCharacter.NonAbilityStats.Stance, defenderCharacter.NonAbilityStats.Stance, actionRoller.TotalModifier);
        }
        #endregion Trick Failed

        #region for PostApplyOutput

        /// <summary>
        /// The cost depends on the attacker's current Stance, attitude and active effects, all read
        /// at call time.
        /// </summary>
        public int GetFatigueCost() => TrickFatigueCost(attacker.Character.NonAbilityStats.Stance, attacker.AttitudeStatus, attacker.Effects);
        public int PerformedExpectationsSatisfaction() => OffensiveExpectationsSatisfaction(attacker.AttitudeStatus);

        public int SuccessfulExpectationsSatisfaction() => AttackSuccessfulExpectationsSatisfaction();

        public int SuccessfulExpectationsSatisfactionTarget() => SufferedAttackSuccessfulExpectationsSatisfaction();

        #endregion for PostApplyOutput

        private int TrickModifier(int attributes, int combatSkill)
        {
            // Integer division truncates. For example, a skill of 47 with a divisor of 5 gives 9,
            // and attributes of 25 with a divisor of 10 give 2, for a modifier of 11. Both
            // divisors must be nonzero, or this throws DivideByZeroException.
            int combatSkillConverted = combatSkill / settings.CombatSkillDivisor;
            int attributesConverted = attributes / settings.AttributesDivisor;

            return attributesConverted + combatSkillConverted;
        }

        private int GetTrickAttributes(IFighter fighter)
        {
            var attributes = fighter.Character.EffectiveAttributes;

            return attributes.Intellect + attributes.Awareness;
        }

        private int GetIntellect(IFighter fighter) => fighter.Character.EffectiveAttributes.Intellect;
    }
}
