/*
 * Builds one ModifierList of signed roll modifiers for a combat action. Callers choose which
 * public methods to call, and each one turns fighter state, inventory, stat interpreters or
 * spatial settings into an int and appends a ModifierExpression tagged with a ModifierType. Values
 * that belong to the defender or opponent are negated before they are stored. Several methods skip
 * the append when the value is zero or the condition is absent, so the list holds only the
 * modifiers that apply. The list accumulates across calls, nothing here clears it, and callers
 * read it through Modifiers.
 */
using static Vellezo.Cent.Combat.Modifiers.Identifiers.ModifierTypeAction;
using Vellezo.Cent.Combat.Actions.Reach;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Support.Wrappers;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Modifiers.Identifiers;
using Vellezo.Cent.Combat.Spatial;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Inventory.Utilities;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using System;

namespace Vellezo.Cent.Combat.Modifiers {

    public class ModifierListProducer {

        private IMainCombatConfiguration mainSettings;
        private StatInterpreterSet statInterpreters;

        /// <summary>
        /// Shared accumulator. Every public method appends to it in call order, and Modifiers
        /// returns this same instance.
        /// </summary>
        private ModifierList modifiers;
        public ModifierListProducer(
            IMainCombatConfiguration mainSettings,
            StatInterpreterSet statInterpreters) {

            this.mainSettings = mainSettings;
            this.statInterpreters = statInterpreters;
            modifiers = new ModifierList();
        }

        public ModifierList Modifiers {
            get {
                return modifiers;
            }
        }

        /// <summary>
        /// Difficulty is stored negated, so ability 12 and difficulty 8 become entries of +12 and
        /// -8.
        /// </summary>
        public void BaseModifiers(int baseAbility, int baseDifficulty) {
            ModifierExpression baseAbilityPod =
                MakeModifierExpression(ModifierTypeAction.BaseAbility, baseAbility);

            ModifierExpression baseDifficultyPod =
                MakeModifierExpression(ModifierTypeAction.BaseDifficulty, -baseDifficulty);

            modifiers.Add(baseAbilityPod);
            modifiers.Add(baseDifficultyPod);
        }

        /// <summary>
        /// Always appends three entries, in the order stance, fatigue, morale. With isOpponent the
        /// opponent tags are used and the values are negated, so an opponent stance modifier of 3
        /// is stored as -3.
        /// </summary>
        public void NonAbilityStatsModifiers(NonAbilitySet stats, bool isOpponent = false) {

            int stanceModifier = stats.Stance.GetStanceModifier();
            int fatigueModifier =
                statInterpreters.FatigueDecipherer.GetFatigueModifier(stats.Fatigue.FatigueLevel());
            int moraleModifier =
                statInterpreters.MoraleDecipherer.GetMoraleModifier(stats.Morale.CurrentMorale);

            ModifierType stanceModifierType, fatigueModifierType, moraleModifierType;

            if(isOpponent) {
                stanceModifier = -stanceModifier;
                fatigueModifier = -fatigueModifier;
                moraleModifier = -moraleModifier;

                stanceModifierType = OpponentStance;
                fatigueModifierType = OpponentFatigue;
                moraleModifierType = OpponentMorale;
            } else {
                stanceModifierType = PerformerStance;
                fatigueModifierType = PerformerFatigue;
                moraleModifierType = PerformerMorale;
            }

            ModifierExpression stance = MakeModifierExpression(stanceModifierType, stanceModifier);

            ModifierExpression fatigue = MakeModifierExpression(fatigueModifierType, fatigueModifier);

            ModifierExpression morale = MakeModifierExpression(moraleModifierType, moraleModifier);

            modifiers.Add(stance);
            modifiers.Add(fatigue);
            modifiers.Add(morale);
        }

        /// <summary>
        /// Matches the performer branch of NonAbilityStatsModifiers without the stance entry, so
        /// only fatigue and morale are appended.
        /// </summary>
        public void NoStanceStatsModifiers(NonAbilitySet stats) {

            int fatigueModifier =
                statInterpreters.FatigueDecipherer.GetFatigueModifier(stats.Fatigue.FatigueLevel());
            int moraleModifier =
                statInterpreters.MoraleDecipherer.GetMoraleModifier(stats.Morale.CurrentMorale);

            ModifierExpression fatigue = MakeModifierExpression(PerformerFatigue, fatigueModifier);

            ModifierExpression morale = MakeModifierExpression(PerformerMorale, moraleModifier);

            modifiers.Add(fatigue);
            modifiers.Add(morale);
        }

        /// <summary>
        /// Stance damage taken since the last turn lowers the roll one for one, so 5 damage becomes
        /// -5. The entry is added even when the damage is zero.
        /// </summary>
        public void RecentStanceDamageModifier(IFighter performer) {

            int recentDamage = performer.RecoverStatus.StanceDamageSinceLastTurn;

            modifiers.Add(MakeModifierExpression(RecentStanceDamage, -recentDamage));
        }

        /// <summary>
        /// Zero or negative counts add nothing. Otherwise the entry is the bonus times the count,
        /// so 2 per failure over 3 failures gives +6.
        /// </summary>
        public void ConsecutiveFailuresModifier(int consecutiveFailuresBonus, int consecutiveFailures) {
            if(consecutiveFailures > 0) {
                int consecutiveFailuresModifier = consecutiveFailuresBonus * consecutiveFailures;

                modifiers.Add(MakeModifierExpression(ConsecutiveFailures, consecutiveFailuresModifier));
            }
        }

        /// <summary>
        /// The attack modifier is derived from the attacker's effective attributes, and a result of
        /// zero adds no entry.
        /// </summary>
        public void AttitudeAttackerModifier(IFighter attacker) {
            int attitudeAttackModifier =
                attacker.AttitudeStatus.Attitude.GetAttackModifier(attacker.Character.EffectiveAttributes);

            if(attitudeAttackModifier != 0) {
                modifiers.Add(MakeModifierExpression(PerformerAttitude, attitudeAttackModifier));
            }
        }

        /// <summary>
        /// The defender's attitude bonus counts against the attacker, so a DefenseModifier of 2 is
        /// stored as -2. Zero adds nothing.
        /// </summary>
        public void AttitudeDefenderModifier(IFighter defender) {
            int defenseModifier = defender.AttitudeStatus.Attitude.DefenseModifier;

            if(defenseModifier != 0) {
                modifiers.Add(MakeModifierExpression(OpponentAttitude, -defenseModifier));
            }
        }

        /// <summary>
        /// IntimidatedModifier negates the opponent's penalty here, while the performer variant
        /// below keeps the penalty's sign.
        /// </summary>
        public void IntimidatedOpponentModifier(IFighter opponent) {
            IntimidatedModifier(opponent, OpponentIntimidated, true);
        }

        public void IntimidatedPerformerModifier(IFighter performer) {
            IntimidatedModifier(performer, PerformerIntimidated, false);
        }

        /// <summary>
        /// Uses the generic parametric type, with the body part name stored as the parameter that
        /// fills the descriptor text.
        /// </summary>
        public void BodyPartTargetModifier(IBodyPart bpTarget) {
            ModifierExpression modifier = MakeModifierExpression(ParametricSimple, bpTarget.TargetModifier);

            modifier.Parameters = new string[] { bpTarget.BodyPartName };

            modifiers.Add(modifier);
        }

        /// <summary>
        /// Reads the held weapon directly, so the attacker is expected to be holding one.
        /// </summary>
        public void WeaponAccuracyModifier(IFighter attacker) {
            ModifierExpression modifier =
                MakeModifierExpression(WeaponAccuracy, attacker.Character.Inventory.Weapon.HeldWeapon.Accuracy);

            modifiers.Add(modifier);
        }

        public void ShieldAttackModifier(IFighter attacker, BashUtilityWrapper bashWrapper) {
            ModifierExpression modifier =
                MakeModifierExpression(ShieldAttack, bashWrapper.GetBashModifier(attacker));

            modifiers.Add(modifier);
        }

        /// <summary>
        /// With no held shield nothing is added. Otherwise the shield's Guard counts against the
        /// attacker and is negated.
        /// </summary>
        public void ShieldGuardModifier(IFighter defender) {
            if(defender.Character.Inventory.Shield.HeldShield is null) { return; }

            ModifierExpression modifier =
                MakeModifierExpression(ShieldGuard, -defender.Character.Inventory.Shield.HeldShield.Guard);

            modifiers.Add(modifier);
        }

        /// <summary>
        /// The splendor that SplendorInventory sums over the fighter's inventory is added with its
        /// sign unchanged.
        /// </summary>
        public void SplendorModifier(IFighter fighter) {
            int totalSplendor = SplendorInventory.TotalSplendor(fighter.Character.Inventory);

            ModifierExpression modifier = MakeModifierExpression(Splendor, totalSplendor);

            modifiers.Add(modifier);
        }

        /// <summary>
        /// A soft spot strike adds two entries, the strike's base modifier and then the weapon's
        /// own soft spot modifier. Any other strike adds nothing.
        /// </summary>
        public void SoftSpotAttackModifier(
            bool isSoftSpotAttack,
            IActionSupportDataStrike strikeSupportData,
            IWeapon attackWeapon) {

            if(isSoftSpotAttack) {
                modifiers.Add(MakeModifierExpression(SoftSpotStrike, strikeSupportData.SoftSpotBaseAttackModifier));
                modifiers.Add(MakeModifierExpression(WeaponSoftSpot, attackWeapon.SoftSpotModifier));
            }
        }

        /// <summary>
        /// In defense mode the defender's DefenseModifier is negated as a bonus against the
        /// attacker.
        /// </summary>
        public void DefenseFocusModifier(IFighter defender) {
            if(defender.DefensiveFocusStatus.IsDefenseMode) {
                modifiers.Add(
                    MakeModifierExpression(OpponentDefensiveFocus, -defender.DefensiveFocusStatus.DefenseModifier));
            } else if(defender.DefensiveFocusStatus.DefenseModifier < 0) {
                modifiers.Add(
                    MakeModifierExpression(OpponentPrepareAttack, -defender.DefensiveFocusStatus.DefenseModifier));
            }
        }

        /// <summary>
        /// Only a positive bonus for a recently defended body part is added, and it is negated
        /// against the attacker.
        /// </summary>
        public void RecentlyDefendedModifier(IFighter attacker, IFighter defender, IBodyPart bpTarget) {
            int modifier = defender.RecentlyDefendedBodyParts.GetDefenseBonusModifier(attacker, bpTarget);

            if(modifier > 0) {
                modifiers.Add(MakeModifierExpression(BodyPartRecentlyDefended, -modifier));
            }
        }

        /// <summary>
        /// A zero bonus adds nothing. Any other value, positive or negative, is added as it is.
        /// </summary>
        public void PreparedAttackModifier(IFighter attacker) {
            if(attacker.PrepareAttackStatus.AttackBonus != 0) {
                int attackPrepModifier = attacker.PrepareAttackStatus.AttackBonus;

                modifiers.Add(MakeModifierExpression(PrepareAttack, attackPrepModifier));
            }
        }

        /// <summary>
        /// Passes the attacker's own confined penalty and superiority denial into the shared reach
        /// comparison.
        /// </summary>
        public void WeaponReachModifier(IFighter attacker, IFighter defender) {

            int attackerReach = attacker.Character.Inventory.Weapon.HeldWeapon.Reach;

            ReachModifier(attackerReach, attacker.Effects.HasConfinedPenalty,
                          attacker.Effects.ReachSuperiorityDenial, defender);
        }

        /// <summary>
        /// Applies only to the ConfinedExemptSuperiorityDenied denial. The penalty scales with the
        /// reach of CurrentWeapon, so a configured penalty of -1 with reach 3 gives -3.
        /// </summary>
        public void RecoverOpponentTooCloseModifier(IFighter performer) {

            if(performer.Effects.ReachSuperiorityDenial ==
               ReachSuperiorityDenialType.ConfinedExemptSuperiorityDenied) {
                int modifier = mainSettings.SpatialSettings.ReachRecoverPenalty * performer.CurrentWeapon.Reach;

                modifiers.Add(MakeModifierExpression(OpponentTooClose, modifier));
            }
        }

        /// <summary>
        /// Passes false and None in place of the attacker's confinement and denial, so only the two
        /// reaches and the defender's effects decide the comparison.
        /// </summary>
        public void ReachModifierWithShield(IFighter attacker, IFighter defender) {

            int attackerReach = attacker.Character.Inventory.Weapon.HeldWeapon.Reach;

            ReachModifier(attackerReach, false, ReachSuperiorityDenialType.None, defender);
        }

        /// <summary>
        /// A flat configured modifier, added only while the defender has the confined shieldless
        /// effect.
        /// </summary>
        public void ConfinedShieldlessModifier(IFighter defender) {
            if(defender.Effects.HasConfinedShieldless) {

                ModifierExpression modifier = MakeModifierExpression(
                    ConfinedSpaceShieldless,
                    mainSettings.SpatialSettings.ShieldlessConfinedSpaceModifier);

                modifiers.Add(modifier);
            }
        }

        /// <summary>
        /// Only a positive front defense bonus counts, and it is negated against the attacker.
        /// </summary>
        public void FormationProtectionModifier(IFighter defender) {

            if(defender.FormationModifiers.FrontDefenseBonus > 0) {
                ModifierExpression modifier = MakeModifierExpression(
                    FormationProtection,
                    -defender.FormationModifiers.FrontDefenseBonus);

                modifiers.Add(modifier);
            }
        }

        /// <summary>
        /// Any nonzero formation attack modifier is added with its own sign.
        /// </summary>
        public void FormationAttackModifier(IFighter attacker) {
            if(attacker.FormationModifiers.FormationAttackModifier != 0) {
                ModifierExpression modifier = MakeModifierExpression(
                    FormationAttack,
                    attacker.FormationModifiers.FormationAttackModifier);

                modifiers.Add(modifier);
            }
        }

        /// <summary>
        /// Sub action entries use the parametric type with the sub action description as their only
        /// parameter. This method takes the attack roll modifier, and the next one takes the
        /// overcome resistance roll modifier.
        /// </summary>
        public void SubActionAttackModifier(string subDescription, ISubSupportDataStanceAbater subActionSettings) {
            ModifierExpression modifier =
                MakeModifierExpression(ParametricSimple, subActionSettings.AttackRollModifier);

            modifier.Parameters = new string[] { subDescription };

            modifiers.Add(modifier);
        }

        public void SubActionOvercomeResModifier(string subDescription, ISubSupportDataStanceAbater subActionSettings) {
            ModifierExpression modifier =
                MakeModifierExpression(ParametricSimple, subActionSettings.OvercomeResRollModifier);

            modifier.Parameters = new string[] { subDescription };

            modifiers.Add(modifier);
        }

        /// <summary>
        /// Adds nothing unless the fighter's Effects mark it as intimidated. The penalty amount
        /// comes from IntimidatedStatus.
        /// </summary>
        private void IntimidatedModifier(IFighter fighter, ModifierType intimidatedModifierType, bool isOpponent) {
            if(fighter.Effects.IsIntimidated) {

                int intimidatedPenalty = fighter.IntimidatedStatus.Penalty;

                int penalty = ReverseOpponentPenalty(intimidatedPenalty, isOpponent);

                modifiers.Add(MakeModifierExpression(intimidatedModifierType, penalty));
            }
        }

        private int ReverseOpponentPenalty(int penalty, bool isOpponent) {
            return isOpponent ? -penalty : penalty;
        }

        /// <summary>
        /// Compares the attacker's and defender's reach together with both sides' confinement and
        /// superiority flags, then turns three of the possible outcomes into a modifier. The
        /// defender's held weapon must be present.
        /// </summary>
        private void ReachModifier(
            int attackerReach, bool attackerHasConfinedPenalty, ReachSuperiorityDenialType attackerSuperiorityDenial,
            IFighter defender) {

            int defenderReach = defender.Character.Inventory.Weapon.HeldWeapon.Reach;

            ReachComparer reachComparer = new ReachComparer();

            ReachComparison reachComparison = reachComparer.CompareReach(
                attackerReach, defenderReach,
                attackerSuperiorityDenial, attackerHasConfinedPenalty, defender.Effects.HasConfinedPenalty,
                defender.Effects.HasReachSuperiorityDenied);

            ISpatialConfiguration spatialSettings = mainSettings.SpatialSettings;

            // Lazy, so a SpatialCalculator is built only when one of the three matching cases
            // reads Value.
            Lazy<SpatialCalculator> spatialCalc =
                new Lazy<SpatialCalculator>(() => new SpatialCalculator(spatialSettings));

            // The confined attacker case uses the attacker's reach alone, while the inferior reach
            // and opponent too close cases use both reaches. Any other comparison maps to null.
            ModifierExpression modifier = reachComparison switch {

                ReachComparison.ConfinedPenalty =>
                    MakeModifierExpression(ConfinedSpaceAttacker,
                                           spatialCalc.Value.TotalConfinedSpaceModifier(attackerReach)),

                ReachComparison.Inferior =>
                    MakeModifierExpression(ReachDisadvantage,
                                           spatialCalc.Value.TotalInferiorReachModifier(attackerReach, defenderReach)),

                ReachComparison.SuperiorDeniedConfinedExempt =>
                    MakeModifierExpression(OpponentTooClose,
                                           spatialCalc.Value.OpponentTooCloseModifier(attackerReach, defenderReach)),

                _ => null,
            };

            modifiers.Add(modifier);
        }

        private ModifierExpression MakeModifierExpression(ModifierType modifierType, int modifier) {
            return new ModifierExpression(modifierType, modifier);
        }
    }
}
