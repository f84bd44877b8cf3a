/*
 * Collects the modifiers a battalion brings to the momentum roll and to each side of the advantage
 * roll. Every public calculation starts from CalculateBase, which adds discipline, combat skills,
 * divided attributes, terrain, morale, fatigue, imbalance and rotation entries. Each then appends
 * the entries of its own roll. The settings are taken once from the main formation configuration
 * in the constructor, no field is changed afterwards, and each call returns a new list. CanClash
 * is a separate gate that looks only at the two commitments.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Clash.Modifiers;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Modifiers.Identifiers;

namespace Vellezo.Cent.Combat.Formation.Clash
{
    /// <summary>
    /// Builds a formation's clash capacity, the modifier list of its momentum and advantage rolls.
    /// Abilities count as fractions set by the commitment and the clash settings; penalties are
    /// stored negative and added as they are.
    /// </summary>
    public class ClashCapacityCalculator
    {
        private readonly IClashConfiguration settings;
        private readonly ICohesivenessConfiguration cohesivenessSettings;
        private readonly IRotateConfiguration rotateSettings;
        private readonly CommitmentShiftDamageCalculator commitmentShiftCalculator;
        private readonly FatigueDecipherer fatigueDecipherer;
        private readonly MoraleDecipherer moraleDecipherer;

        /// <summary>
        /// The clash, cohesiveness and rotation settings are read once here, so later changes to
        /// the main configuration object's properties are not seen.
        /// </summary>
        public ClashCapacityCalculator(IMainFormationConfiguration mainSettings, FatigueDecipherer fatigueDecipherer,
            MoraleDecipherer moraleDecipherer)
        {
            settings = mainSettings.ClashSettings;
            cohesivenessSettings = mainSettings.CohesivenessSettings;
            rotateSettings = mainSettings.RotateSettings;
            commitmentShiftCalculator = new CommitmentShiftDamageCalculator(mainSettings.CommitmentShiftSettings);
            this.fatigueDecipherer = fatigueDecipherer;
            this.moraleDecipherer = moraleDecipherer;
        }

        /// <summary>
        /// Formations clash only when both commitments add up to the minimum sum.
        /// </summary>
        public bool CanClash(Battalion player, Battalion enemy)
        {
            // E.g. commitment values 3 and 2 against a minimum sum of 5 give 5 >= 5, so the
            // formations clash; 3 and 1 would not.
            return BattleValuesRetriever.CommitmentValue(player) + BattleValuesRetriever.CommitmentValue(enemy)
                >= settings.MinimumCommitmentSum;
        }

        /// <summary>
        /// The commitment's momentum modifier, a low front, a determination behind the opponent's
        /// or at zero, and a disruptive commitment shift, softened by the leader's intellect.
        /// </summary>
        public ModifierList CalculateForMomentum(Battalion battalion, IFormationLeader leader, ClashParameterSet clashParameters)
        {
            // The commitment entry is added even when its value is 0, unlike the AddIfNotZero
            // entries below.
            ModifierList modifiers = CalculateBase(battalion, clashParameters);
            modifiers.Add(new ModifierExpression(ModifierTypeClash.Commitment, battalion.CommitmentStatus.Commitment.MomentumModifier));

            Cohesiveness cohesiveness = battalion.BattalionStats.Cohesiveness;
            // The danger penalty is only looked at inside the low-front branch, so a danger flag
            // without a low front adds nothing.
            if (cohesiveness.IsFrontLow)
            {
                // E.g. a below-base penalty of -2 plus a below-danger penalty of -3 gives one
                // FrontLow entry of -5.
                int frontPenalty = cohesivenessSettings.ClashPenaltyBelowBase
                    + (cohesiveness.IsFrontDanger ? cohesivenessSettings.ClashPenaltyBelowDanger : 0);
                modifiers.Add(new ModifierExpression(ModifierTypeClash.FrontLow, frontPenalty));
            }

            AddIfNotZero(modifiers, ModifierTypeClash.DeterminationDifference, battalion.DeterminationComparer.MomentumPenalty());
            AddIfNotZero(modifiers, ModifierTypeClash.DeterminationZero, battalion.DeterminationComparer.NoDeterminationMomentumPenalty());
            // The leader's effective intellect is read here, so leader and its Character must be
            // set for a momentum calculation.
            AddIfNotZero(modifiers, ModifierTypeClash.CommitmentShiftDisruptive, commitmentShiftCalculator.ClashModifier(
                battalion.CommitmentStatus.TurnDisruptiveShift, leader.Character.EffectiveAttributes.Intellect));

            return modifiers;
        }

        /// <summary>
        /// The active side pays the advantage base difficulty, raised by extra momentum, and gains
        /// the bonus of each point of momentum superiority.
        /// </summary>
        public ModifierList CalculateForAdvantageActive(Battalion battalion, IFormationLeader leader,
            ClashParameterSet clashParameters, int momentumSuperiority)
        {
            ModifierList modifiers = CalculateBase(battalion, clashParameters);
            // The sum is negated to form the penalty: a base of 4 and a special-order modifier of
            // 1 give -5.
            modifiers.Add(new ModifierExpression(ModifierTypeClash.AdvantageBaseDifficulty,
                -(settings.AdvantageBaseModifier + battalion.SpecialOrderStatus.AdvantageBaseDifficultyModifier)));
            // E.g. 2 points of superiority with a bonus of 3 give +6; a superiority of 0 still
            // adds an entry of 0.
            modifiers.Add(new ModifierExpression(ModifierTypeClash.MomentumSuperiority,
                momentumSuperiority * settings.MomentumSuperiorityBonus));
            modifiers.Add(new ModifierExpression(ModifierTypeClash.Commitment, battalion.CommitmentStatus.Commitment.AdvantageAttModifier));
            AddIfNotZero(modifiers, ModifierTypeClash.DeterminationInferior, battalion.DeterminationComparer.InferiorAdvantagePenalty());

            return modifiers;
        }

        public ModifierList CalculateForAdvantagePassive(Battalion battalion, IFormationLeader leader, ClashParameterSet clashParameters)
        {
            ModifierList modifiers = CalculateBase(battalion, clashParameters);
            // The passive side gets only the defensive commitment modifier and the
            // inferior-determination penalty, with no base difficulty and no superiority bonus.
            modifiers.Add(new ModifierExpression(ModifierTypeClash.Commitment, battalion.CommitmentStatus.Commitment.AdvantageDefModifier));
            AddIfNotZero(modifiers, ModifierTypeClash.DeterminationInferior, battalion.DeterminationComparer.InferiorAdvantagePenalty());

            return modifiers;
        }

        /// <summary>
        /// Entries shared by momentum and advantage. A commitment divisor of 0 means the clash
        /// default for discipline and no entry for bravery, quickness and high ground.
        /// </summary>
        private ModifierList CalculateBase(Battalion battalion, ClashParameterSet clashParameters)
        {
            ModifierList modifiers = new ModifierList();
            MilitaryUnit unit = battalion.Unit;
            IAttributeSet attributes = unit.EffectiveAttributes;
            ICommitment commitment = battalion.CommitmentStatus.Commitment;
            bool isLoose = battalion.Side.IsLoose;

            // E.g. discipline 12 with default divisor 4, loose change 2 and fury increment 0 gives 2.
            int disciplineDivisor = (commitment.DisciplineDivisor == 0 ? settings.DisciplineDivisor : commitment.DisciplineDivisor)
                + (isLoose ? settings.LooseDisciplineDivisorChange : 0)
                + battalion.SpecialOrderStatus.DisciplineDivisorIncrement;
            // Integer division truncates, so discipline below the divisor adds 0. The summed
            // divisor must not be 0, or the division throws.
            modifiers.Add(new ModifierExpression(ModifierTypeClash.Discipline, unit.Skills.Discipline / disciplineDivisor));

            int combatSkills = BattleValuesRetriever.GetWeaponSkill(unit) + BattleValuesRetriever.GetDefenseSkill(unit);
            // E.g. weapon 10 plus defense 7 is 17; a divisor of 5 with a loose change of 1 gives
            // 6, so the entry is 2.
            int combatSkillDivisor = settings.CombatSkillDivisor + (isLoose ? settings.LooseCombatSkillDivisorChange : 0);
            modifiers.Add(new ModifierExpression(ModifierTypeClash.CombatSkills, combatSkills / combatSkillDivisor));

            if (commitment.BraveryDivisor != 0)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeClash.Bravery, attributes.Bravery / commitment.BraveryDivisor));
            }

            // This check runs even when the bravery divisor is 0. E.g. bravery 6 against a
            // requirement of 9 adds -3.
            if (attributes.Bravery < commitment.BraveryRequirement)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeClash.BraveryInsufficient,
                    attributes.Bravery - commitment.BraveryRequirement));
            }

            // Quickness, strength and constitution count only on the first impact. Strength and
            // constitution use the clash settings' divisors, not the commitment's.
            if (clashParameters.IsFirstImpact)
            {
                if (commitment.QuicknessFirstImpactDivisor != 0)
                {
                    modifiers.Add(new ModifierExpression(ModifierTypeClash.Quickness,
                        attributes.Quickness / commitment.QuicknessFirstImpactDivisor));
                }

                modifiers.Add(new ModifierExpression(ModifierTypeClash.Strength, attributes.Strength / settings.ImpactStrengthDivisor));
                modifiers.Add(new ModifierExpression(ModifierTypeClash.Constitution,
                    attributes.Constitution / settings.ImpactConstitutionDivisor));
            }

            // Strength and constitution are added together before dividing, so their remainders
            // combine. Depth is skipped when its quotient is 0.
            if (clashParameters.IsShieldPush)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeClash.ShieldPushStrCon,
                    (attributes.Strength + attributes.Constitution) / settings.ShieldPushStrConDivisor));
                AddIfNotZero(modifiers, ModifierTypeClash.Depth, battalion.Side.DepthAdjustment / settings.ShieldPushDepthDivisor);
            }

            if (commitment.HighGroundDivisor != 0)
            {
                AddIfNotZero(modifiers, ModifierTypeClash.HighGround, battalion.Side.HighGround / commitment.HighGroundDivisor);
            }

            // Morale and fatigue are turned into modifiers by the decipherers and are always
            // added, even at 0.
            modifiers.Add(new ModifierExpression(ModifierTypeClash.Morale, moraleDecipherer.GetMoraleModifier(unit.Morale.CurrentMorale)));
            modifiers.Add(new ModifierExpression(ModifierTypeClash.Fatigue, fatigueDecipherer.GetFatigueModifier(unit.Fatigue.FatigueLevel())));
            AddIfNotZero(modifiers, ModifierTypeClash.Imbalance, battalion.BattalionStats.Imbalance.ClashPenalty());

            if (battalion.FreshlyRotated)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeClash.FreshlyRotated, rotateSettings.ModifierClashCapacity));
            }

            return modifiers;
        }

        /// <summary>
        /// Keeps zero-valued entries out of the list, so only entries with an effect appear;
        /// entries keep the order in which they were added.
        /// </summary>
        private void AddIfNotZero(ModifierList modifiers, ModifierType type, int value)
        {
            if (value != 0)
            {
                modifiers.Add(new ModifierExpression(type, value));
            }
        }
    }
}
