/*
 * A Unity asset collecting one ActionDepiction for each action outcome, grouped under inspector
 * headers by action: strike, feint, bash, trick, intimidate, recover and focus. Every field is
 * private and serialized, and each is read through a matching getter-only property. The set
 * therefore holds only what was assigned in the asset. Like any Unity object reference, a field
 * left unassigned in the inspector reads as null through its property.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Depiction
{
    public class ActionDepictionSet : ScriptableObject
    {
        /// <summary>
        /// The strike entries separate full from partial hits and, within each, unarmored, armored
        /// and metal-armored victims. They also cover a hard-pressed victim, a victim who defended,
        /// and a strike that failed outright.
        /// </summary>
        [Header("Strike")]
        [SerializeField]
        private ActionDepiction victimHit;

        public ActionDepiction VictimHit => victimHit;

        [SerializeField]
        private ActionDepiction victimHitPartial;

        public ActionDepiction VictimHitPartial => victimHitPartial;

        [SerializeField]
        private ActionDepiction victimHitArmor;

        public ActionDepiction VictimHitArmor => victimHitArmor;

        [SerializeField]
        private ActionDepiction victimHitArmorMetal;

        public ActionDepiction VictimHitArmorMetal => victimHitArmorMetal;

        [SerializeField]
        private ActionDepiction victimHitPartialArmor;

        public ActionDepiction VictimHitPartialArmor => victimHitPartialArmor;

        [SerializeField]
        private ActionDepiction victimHitPartialArmorMetal;

        public ActionDepiction VictimHitPartialArmorMetal => victimHitPartialArmorMetal;

        [SerializeField]
        private ActionDepiction victimHardPressed;

        public ActionDepiction VictimHardPressed => victimHardPressed;

        [SerializeField]
        private ActionDepiction victimDefended;

        public ActionDepiction VictimDefended => victimDefended;

        [SerializeField]
        private ActionDepiction strikeFailed;

        public ActionDepiction StrikeFailed => strikeFailed;

        /// <summary>
        /// The feint entries cover the feint failing, the victim resisting it, and the victim being
        /// deceived.
        /// </summary>
        [Header("Feint")]
        [SerializeField]
        private ActionDepiction feintFailed;

        public ActionDepiction FeintFailed => feintFailed;

        [SerializeField]
        private ActionDepiction feintVictimResisted;

        public ActionDepiction FeintVictimResisted => feintVictimResisted;

        [SerializeField]
        private ActionDepiction feintVictimDeceived;

        public ActionDepiction FeintVictimDeceived => feintVictimDeceived;

        /// <summary>
        /// The bash entries keep two separate resistance cases: a bash that was resisted and a
        /// victim who resisted. Both sit alongside the failed and smashed outcomes.
        /// </summary>
        [Header("Bash")]
        [SerializeField]
        private ActionDepiction bashFailed;

        public ActionDepiction BashFailed => bashFailed;

        [SerializeField]
        private ActionDepiction bashResisted;

        public ActionDepiction BashResisted => bashResisted;

        [SerializeField]
        private ActionDepiction bashVictimResisted;

        public ActionDepiction BashVictimResisted => bashVictimResisted;

        [SerializeField]
        private ActionDepiction bashVictimSmashed;

        public ActionDepiction BashVictimSmashed => bashVictimSmashed;

        /// <summary>
        /// Only two trick outcomes have depictions here: a failed trick and a deceived victim.
        /// </summary>
        [Header("Trick")]
        [SerializeField]
        private ActionDepiction trickFailed;

        public ActionDepiction TrickFailed => trickFailed;

        [SerializeField]
        private ActionDepiction trickVictimDeceived;

        public ActionDepiction TrickVictimDeceived => trickVictimDeceived;

        /// <summary>
        /// The intimidate entries cover the victim being scared and the attempt failing.
        /// </summary>
        [Header("Intimidate")]
        [SerializeField]
        private ActionDepiction intimidateVictimScared;

        public ActionDepiction IntimidateVictimScared => intimidateVictimScared;

        [SerializeField]
        private ActionDepiction intimidateFailed;

        public ActionDepiction IntimidateFailed => intimidateFailed;

        /// <summary>
        /// The recover entries hold a depiction for success and one for failure.
        /// </summary>
        [Header("Recover")]
        [SerializeField]
        private ActionDepiction recovered;

        public ActionDepiction Recovered => recovered;

        [SerializeField]
        private ActionDepiction recoverFailed;

        public ActionDepiction RecoverFailed => recoverFailed;

        /// <summary>
        /// The focus group also holds the prepare attack and protect allies depictions. Prepare
        /// attack is the only one here with both success and failure entries; the others have only
        /// an initiated entry.
        /// </summary>
        [Header("Focus")]
        [SerializeField]
        private ActionDepiction defensiveFocusInitiated;

        public ActionDepiction DefensiveFocusInitiated => defensiveFocusInitiated;

        [SerializeField]
        private ActionDepiction prepareAttackSucceeded;

        public ActionDepiction PrepareAttackSucceeded => prepareAttackSucceeded;

        [SerializeField]
        private ActionDepiction prepareAttackFailed;

        public ActionDepiction PrepareAttackFailed => prepareAttackFailed;

        [SerializeField]
        private ActionDepiction recoupFocusInitiated;

        public ActionDepiction RecoupFocusInitiated => recoupFocusInitiated;

        [SerializeField]
        private ActionDepiction protectAlliesInitiated;

        public ActionDepiction ProtectAlliesInitiated => protectAlliesInitiated;

        private void OnValidate()
        {

        }
    }
}
