/*
 * Mirrors the three flags of an AttackerLossDivisor onto three divisor icons: superior stance,
 * easy attack and very easy attack. Reset turns all three off.
 */
using Vellezo.Cent.Combat.StanceLoss;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.ActionChoice {
    public class StanceLossDivisorsDisplay : MonoBehaviour {
        [SerializeField]
        DivisorDisplay superiorStance;
        [SerializeField]
        DivisorDisplay easyAttack;
        [SerializeField]
        DivisorDisplay veryEasyAttack;

        public void ProcessDivisorInfo(AttackerLossDivisor divisorInfo) {
            superiorStance.SetActiveStatus(divisorInfo.SuperiorStance);
            easyAttack.SetActiveStatus(divisorInfo.EasyAttack);
            veryEasyAttack.SetActiveStatus(divisorInfo.VeryEasyAttack);
        }

        /// <summary>
        /// Unity also calls a MonoBehaviour method named Reset in the editor when the component is
        /// added or reset.
        /// </summary>
        public void Reset() {
            superiorStance.SetActiveStatus(false);
            easyAttack.SetActiveStatus(false);
            veryEasyAttack.SetActiveStatus(false);
        }

        void OnValidate() {}
    }
}
