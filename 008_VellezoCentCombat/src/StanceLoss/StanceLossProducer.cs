/*
 * Turns configured Stance loss numbers and per-action data into loss ranges and values. Range
 * methods add sub-action increments to configured bounds, and roll methods draw from an injected
 * IRandom. FailedAttackStanceLossDivisor builds an AttackerLossDivisor from a stance comparison
 * and the attack modifier thresholds. The only state is the settings reference, which no method
 * changes.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Combat.StanceLoss
{
    public class StanceLossProducer
    {
        private IStanceLossConfiguration settings;


        public StanceLossProducer(IStanceLossConfiguration settings)
        {
            this.settings = settings;
        }




        /// <summary>
        /// Draws a value from min to max through IRandom.RollInterval; whether max itself can come
        /// up depends on that implementation.
        /// </summary>
        public int RollStanceLoss(int min, int max, IRandom random)
        {
            return random.RollInterval(min, max);
        }


        /// <summary>
        /// Integer division truncates. A roll of 7 with divisor 3 gives 2, and with divisor 4 gives
        /// 1. A divisor of 0 throws DivideByZeroException.
        /// </summary>
        public int RollFailedAttackStanceLoss(int minLoss, int maxLoss, int divisor, IRandom random)
        {
            int res = RollStanceLoss(minLoss, maxLoss, random);

            return res / divisor;
        }




        /// <summary>
        /// The hard-pressed range comes straight from the attacker weapon's stance damage bounds,
        /// with no configured value involved.
        /// </summary>
        public MinMaxInt RangeHardPressedStanceLoss(IWeapon attackerWeapon)
        {
            return new MinMaxInt(attackerWeapon.StanceDamageMin, attackerWeapon.StanceDamageMax);
        }


        public MinMaxInt RangeStrikeFailedStanceLoss()
        {
            return new MinMaxInt(settings.StrikeMissedLossMin, settings.StrikeMissedLossMax);
        }


        /// <summary>
        /// Each end is shifted separately. FeintLossMin 2 and FeintLossMax 4 with an increment of
        /// 1..3 give 3..7.
        /// </summary>
        public MinMaxInt RangeFeintStanceLoss(ISubSupportDataStanceAbater subActionSettings)
        {
            int reductMin = settings.FeintLossMin + subActionSettings.StanceLossIncrement.Min;
            int reductMax = settings.FeintLossMax + subActionSettings.StanceLossIncrement.Max;


            return new MinMaxInt(reductMin, reductMax);
        }

        /// <summary>
        /// Unlike the success range, no configured base is added: the sub-action's failure
        /// increment is the whole range.
        /// </summary>
        public MinMaxInt RangeFeintFailedStanceLoss(ISubSupportDataStanceAbater subActionSettings)
        {
            return subActionSettings.FailureLossIncrement;
        }


        public MinMaxInt RangeBashStanceLoss(ISubSupportDataStanceAbater subActionSettings)
        {
            int reductMin = settings.BashLossMin + subActionSettings.StanceLossIncrement.Min;
            int reductMax = settings.BashLossMax + subActionSettings.StanceLossIncrement.Max;

            return new MinMaxInt(reductMin, reductMax);
        }

        /// <summary>
        /// Uses the missed-bash bounds plus the sub-action's failure increment, not its
        /// StanceLossIncrement.
        /// </summary>
        public MinMaxInt RangeBashFailedStanceLoss(ISubSupportDataStanceAbater subActionSettings)
        {
            int reductMin = settings.BashMissedLossMin + subActionSettings.FailureLossIncrement.Min;
            int reductMax = settings.BashMissedLossMax + subActionSettings.FailureLossIncrement.Max;

            return new MinMaxInt(reductMin, reductMax);
        }




        public int TrickBaseStanceLoss()
        {
            return settings.TrickBaseLoss;
        }


        /// <summary>
        /// Integer division. INT 9 with divisor 4 gives 2, and a divisor of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public int TrickLossByIntellect(int performerIntellect)
        {
            return performerIntellect / settings.TrickLossIntellectDivisor;
        }






        public float ResistedFeintCoefficient()
        {
            return settings.FeintResistedCoeff;
        }


        public float ResistedBashDefCoefficient()
        {
            return settings.BashResistedDefenderCoeff;
        }

        public float ResistedBashAttCoefficient()
        {
            return settings.BashResistedAttackerCoeff;
        }






        /// <summary>
        /// SuperiorStance needs a strictly higher current stance than the defender, so equal
        /// stances give no bonus, and each threshold flag is tested on its own. Example: thresholds
        /// 2 and 5, modifier 3, attacker stance higher: Divisor = 1 + 1 + 1 = 3.
        /// </summary>
        public AttackerLossDivisor FailedAttackStanceLossDivisor(
             Stance attackerStance, Stance defenderStance, int attackModifier)
        {
             return new AttackerLossDivisor()
             {
                SuperiorStance = AttackerSuperiorStance(attackerStance, defenderStance),
                EasyAttack = EasyAttack(attackModifier),
                VeryEasyAttack = VeryEasyAttack(attackModifier)
             };
        }


        private bool AttackerSuperiorStance(Stance attackerStance, Stance defenderStance)
        {
            return attackerStance.CurrentStance > defenderStance.CurrentStance;
        }


        private bool EasyAttack(int attackModifier)
        {
            return attackModifier >= settings.EasyAttack;
        }

        private bool VeryEasyAttack(int attackModifier)
        {
            return attackModifier >= settings.VeryEasyAttack;
        }
    }
}
