/*
 * Settings asset for recovering. It holds the roll's base modifier, a bonus tied to consecutive
 * failures, and the inputs for stance regained: a base amount, a divisor applied to CRD, a
 * separate base for undisturbed recovery and a malus per fatigue level. The Space attributes only
 * group these fields visually in the inspector. No field has a range limit, so values are taken as
 * entered.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public class ActionSupportDataRecover : ActionSupportData, IActionSupportDataRecover
    {
        [SerializeField]
        [Tooltip("Base modifier used for recovery rolls")]
        private int baseModifier;

        [SerializeField]
        [Tooltip("Bonus for each consecutive failure at Recovering")]
        private int bonusForFailure;

        [Space(10)]
        [SerializeField]
        [Tooltip("The base amount of Stance regained in a normal Recover")]
        private int recoveredQtyBase;

        [SerializeField]
        [Tooltip("The performer's CRD is divided by this value to calculate the amount of Stance regained in a normal Recover")]
        private int recoveredQtyCrdDivisor;

        [SerializeField]
        [Tooltip("Base Stance recovered when the Recover is undisturbed (plus a modifier based on CRD)")]
        private int undisturbedRecoveredQtyBase;

        [Space(10)]
        [SerializeField]
        [Tooltip("Malus applied to the recovered Stance per level of Fatigue")]
        private int fatigueLevelMalus;

        public int BaseModifier => baseModifier;

        public int BonusForFailure => bonusForFailure;

        public int RecoveredQtyBase => recoveredQtyBase;

        public int RecoveredQtyCrdDivisor => recoveredQtyCrdDivisor;

        public int FatigueLevelMalus => fatigueLevelMalus;

        public int UndisturbedRecoveredQtyBase => undisturbedRecoveredQtyBase;

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
