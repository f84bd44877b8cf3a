/*
 * Builds the modifier lists for the threat and kill rolls that one battalion makes against an
 * opposing battalion. Both lists come from a single private Calculate method that collects signed
 * ModifierExpression entries: attacker-side factors are positive and defender-side factors are
 * negated. The kill variant differs in its base difficulty, skips the shield-attack and reach
 * comparisons, and adds the defender's armor. Settings are read from the battle setup once, at
 * construction. A static helper turns the defender's accumulated threats into a bonus for kill
 * rolls.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Clash.Modifiers;
using Vellezo.Cent.Combat.Formation.Engagement.Individual.Modifiers;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Modifiers.Identifiers;
using Vellezo.Cent.Combat.Spatial;
using System;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class FormationKillCalculator {
        private IFormationKillConfiguration settings;
        private ISpatialConfiguration spatialSettings;
        private IRotateConfiguration rotateSettings;
        private FatigueDecipherer fatigueDecipherer;
        private MoraleDecipherer moraleDecipherer;

        /// <summary>
        /// Caches the sub-settings and decipherers, so every list this instance builds uses the
        /// configuration of the battle setup it was given.
        /// </summary>
        public FormationKillCalculator(IBattleCommonSetup battleSetup) {
            settings = battleSetup.MainFormationSettings.FormationKillSettings;
            spatialSettings = battleSetup.MainCombatSettings.SpatialSettings;
            rotateSettings = battleSetup.MainFormationSettings.RotateSettings;
            fatigueDecipherer = battleSetup.FatigueDecipherer;
            moraleDecipherer = battleSetup.MoraleDecipherer;
        }


        /// <summary>
        /// Formation damage for a successful threat or kill, read straight from configuration;
        /// FormationKiller applies these amounts in RollThreat and RollKill.
        /// </summary>
        public int FormationDamageThreat {
            get { return settings.FormationDamagePerThreat; }
        }

        public int FormationDamageKill {
            get { return settings.FormationDamagePerKill; }
        }

        /// <summary>
        /// The bonus grows linearly with the threats the defender has suffered: 3 threats with a
        /// weapon kill power of 2 give 6. FormationKiller recomputes it after each applied threat
        /// and kill. A kill resets the defender's threat count, which brings the bonus back to 0.
        /// </summary>
        public static int ThreatsModifierToKill(Battalion attacker, Battalion defender) {
            return defender.ThreatStatus.ThreatsSuffered *
                   attacker.Unit.Inventory.GetWeapon().FormationValues.KillPower;
        }

        public ModifierList CalculateThreat(IndividualConflictsBasicData basicData,
                                            FormationAttackSupport formationAttack) {
            return Calculate(basicData, formationAttack, false);
        }

        public ModifierList CalculateKill(IndividualConflictsBasicData basicData,
                                          FormationAttackSupport formationAttack) {
            return Calculate(basicData, formationAttack, true);
        }

        /// <summary>
        /// Each call returns a new list in insertion order. The skill, morale, fatigue, attribute,
        /// accuracy and front-defense entries are always present, even when their value is 0. The
        /// other entries appear only when their case applies.
        /// </summary>
        private ModifierList Calculate(IndividualConflictsBasicData basicData,
                                       FormationAttackSupport formationAttack,
                                       bool isKill) {
            Battalion attacker = basicData.Attacker;
            Battalion defender = basicData.Defender;
            ModifierList modifierList = new ModifierList();

            // The configured difficulty enters negated, so raising it in configuration lowers the
            // roll total.
            if (isKill) {
                modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.DifficultyKill,
                    -settings.BaseKillDifficulty));
            } else {
                modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.DifficultyThreat,
                    -settings.BaseThreatDifficulty));
            }

            int skillValue = BattleValuesRetriever.GetWeaponSkill(attacker.Unit);
            modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.WeaponSkill, skillValue));

            int defenseValue = BattleValuesRetriever.GetDefenseSkill(defender.Unit);
            modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.DefenseSkill, -defenseValue));

            // The defender's front defense bonus depends on its current commitment and special
            // order status. It is subtracted.
            int defenseBonus = defender.IndividualInfluenceCalculator.FrontDefenseBonus(
                defender.CommitmentStatus.Commitment, defender.SpecialOrderStatus);
            modifierList.Add(
                new ModifierExpression(ModifierTypeAction.FormationProtection, -defenseBonus));

            // At most one high-ground entry is added. The attacker's side is checked first, so if
            // both sides report high ground only the attacker's value counts. With attacker 0 and
            // defender 2, the entry is -2.
            if (attacker.Side.HighGround > 0) {
                modifierList.Add(
                    new ModifierExpression(ModifierTypeClash.HighGround, attacker.Side.HighGround));
            } else if (defender.Side.HighGround > 0) {
                modifierList.Add(
                    new ModifierExpression(ModifierTypeClash.HighGround, -defender.Side.HighGround));
            }

            // Morale and fatigue for both battalions go through the shared decipherers. Each
            // opponent value is negated, so what helps the defender counts against the attacker.
            int performerMoraleModifier = MoraleModifier(attacker.Unit.Morale);
            modifierList.Add(
                new ModifierExpression(ModifierTypeAction.PerformerMorale, performerMoraleModifier));

            int opponentMoraleModifier = MoraleModifier(defender.Unit.Morale);
            modifierList.Add(
                new ModifierExpression(ModifierTypeAction.OpponentMorale, -opponentMoraleModifier));

            int performerFatigueModifier = FatigueModifier(attacker.Unit.Fatigue);
            modifierList.Add(new ModifierExpression(ModifierTypeAction.PerformerFatigue,
                performerFatigueModifier));

            int opponentFatigueModifier = FatigueModifier(defender.Unit.Fatigue);
            modifierList.Add(new ModifierExpression(ModifierTypeAction.OpponentFatigue,
                -opponentFatigueModifier));

            int quicknessModifier = AttrAttackModifier(attacker.Unit.EffectiveAttributes);
            modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.QckAttack, quicknessModifier));

            int defensiveAttributes = AttrDefenseModifier(defender.Unit.EffectiveAttributes);
            modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.AwaCrdDefense,
                -defensiveAttributes));

            // The attacker's weapon is fetched once here and reused for the accuracy, reach and
            // confined-space checks below.
            var attackerWeapon = attacker.Unit.Inventory.GetWeapon();
            int accuracyValue = attackerWeapon.Accuracy;
            modifierList.Add(new ModifierExpression(ModifierTypeAction.WeaponAccuracy, accuracyValue));

            // Shield attack advantage applies only to threat rolls and only when the attacker
            // carries a shield. An imbalance of zero or less adds nothing: attack 3 against attack
            // 1 gives +2, while attack 3 against attack 4 adds no entry.
            if (!isKill && attacker.Unit.Inventory.GetShield() != null) {
                // A defender without a shield counts as shield attack 0, so the attacker gets his
                // full shield attack.
                int shieldImbalance = attacker.Unit.Inventory.GetShield().Attack -
                                      (defender.Unit.Inventory.GetShield()?.Attack ?? 0);

                if (shieldImbalance > 0) {
                    modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.ShieldAttackAdvantage,
                        shieldImbalance));
                }
            }

            // The defender's shield guard is subtracted on both threat and kill rolls.
            if (defender.Unit.Inventory.GetShield() != null) {
                int shieldGuard = defender.Unit.Inventory.GetShield().Guard;
                modifierList.Add(new ModifierExpression(ModifierTypeAction.ShieldGuard, -shieldGuard));
            }

            // Both battalions use the same configured magnitude for being freshly rotated,
            // positive for the attacker and negative for the defender, so when both are fresh the
            // two entries cancel.
            if (attacker.FreshlyRotated) {
                modifierList.Add(new ModifierExpression(ModifierTypeClash.FreshlyRotated,
                    rotateSettings.ModifierFormationKill));
            }

            if (defender.FreshlyRotated) {
                modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.FreshlyRotatedOpponent,
                    -rotateSettings.ModifierFormationKill));
            }

            // Created lazily, so the spatial calculator is built only if a reach or confined-space
            // modifier is needed, and at most once per call.
            Lazy<SpatialCalculator> spatialCalculator = new Lazy<SpatialCalculator>(() => {
                return new SpatialCalculator(spatialSettings);
            });

            int opponentReach = defender.Unit.Inventory.GetWeapon().Reach;

            // The reach penalty applies only to threat rolls and only when the defender's weapon
            // strictly outreaches the attacker's. The value from TotalInferiorReachModifier is
            // added with no sign change.
            if (!isKill && opponentReach > attackerWeapon.Reach) {
                int reachModifier =
                    spatialCalculator.Value.TotalInferiorReachModifier(attackerWeapon.Reach, opponentReach);
                modifierList.Add(new ModifierExpression(ModifierTypeAction.ReachDisadvantage, reachModifier));
            }

            // Confined space applies to both roll kinds when three conditions hold: the attacker's
            // side is not loose, the weapon's skill type is not the configured exempt one, and its
            // reach exceeds the configured maximum.
            if (!attacker.Side.IsLoose &&
                attackerWeapon.SkillType != spatialSettings.ConfinedExemptWeapon &&
                attackerWeapon.Reach > spatialSettings.ConfinedSpaceMaxReach) {
                int confinedSpaceModifier =
                    spatialCalculator.Value.TotalConfinedSpaceModifier(attackerWeapon.Reach);
                modifierList.Add(new ModifierExpression(ModifierTypeAction.ConfinedSpaceAttacker,
                    confinedSpaceModifier));
            }

            // The formation support is added as one entry carrying its combined Total, and is left
            // out entirely when that total is 0.
            if (formationAttack.Total != 0) {
                modifierList.Add(
                    new ModifierExpression(ModifierTypeAction.FormationAttack, formationAttack.Total));
            }

            // Only kill rolls subtract the defender's overall armor protection.
            if (isKill) {
                int armorProtection = defender.Unit.Inventory.OverallArmorProtection();
                modifierList.Add(new ModifierExpression(ModifierTypeFormationKill.UnitArmor, -armorProtection));
            }

            return modifierList;
        }

        /// <summary>
        /// Awareness plus coordination above 100 helps the defender. With a divisor of 10, 70 + 55
        /// gives (125 - 100) / 10 = 2, which Calculate subtracts. AttributesDivisor must not be 0,
        /// or the division throws.
        /// </summary>
        private int AttrDefenseModifier(Characters.Attributes.IAttributeSet attrDefender) {
            return (attrDefender.Awareness + attrDefender.Coordination - 100) / settings.AttributesDivisor;
        }

        /// <summary>
        /// Quickness is measured from 50, and integer division truncates toward zero. With a
        /// divisor of 10, quickness 67 gives 1 and quickness 43 gives 0, not -1.
        /// </summary>
        private int AttrAttackModifier(Characters.Attributes.IAttributeSet attrAttacker) {
            return (attrAttacker.Quickness - 50) / settings.AttributesDivisor;
        }

        /// <summary>
        /// The unit's fatigue level is mapped to a modifier through the shared fatigue decipherer.
        /// </summary>
        private int FatigueModifier(Fatigue fatigue) {
            return fatigueDecipherer.GetFatigueModifier(fatigue.FatigueLevel());
        }

        private int MoraleModifier(Morale morale) {
            return moraleDecipherer.GetMoraleModifier(morale.CurrentMorale);
        }
    }
}
