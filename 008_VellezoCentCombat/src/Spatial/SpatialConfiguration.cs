/*
 * Inspector-edited numbers for reach and confined-space rules. SpatialCalculator reads the
 * inferior reach base and increment, the confined-space max reach, penalty and increment, and the
 * too-close multiplier. The shieldless modifier, superiority duration, exempt weapon type and
 * recover penalty are only exposed through properties here.
 */
using Vellezo.Cent.Items.Weapons;
using UnityEngine;

namespace Vellezo.Cent.Combat.Spatial
{
    public class SpatialConfiguration : ScriptableObject, ISpatialConfiguration
    {
        /// <summary>
        /// Added once to every inferior reach result. The increment below scales with defender
        /// reach minus attacker reach, so equal reaches give just this base.
        /// </summary>
        [Header("Reach")]
        [SerializeField]
        [Tooltip("This base Modifier is applied to aggressive combat rolls if the attacker's weapon Reach is inferior to the defender's")]
        private int inferiorReachModifier;
        [SerializeField]
        [Tooltip("The base Inferior Reach modifier is further increased by this value for each point of Reach difference")]
        private int inferiorReachModifierDiffIncrement;
        
        /// <summary>
        /// A reach equal to confinedSpaceMaxReach gives a zero difference, leaving only
        /// confinedSpaceAttackModifier. Each point above the maximum adds one increment, and each
        /// point below subtracts one.
        /// </summary>
        [Header("Confined space")]
        [SerializeField]
        [Tooltip("Above this weapon reach, a penalty will be applied in confined space")]
        private int confinedSpaceMaxReach;
        [SerializeField]
        [Tooltip("Penalty applied when using weapons with long reach in confined space")]
        private int confinedSpaceAttackModifier;
        [SerializeField]
        [Tooltip("The Attack modifier is further worsened by this value for each point of Reach above the Max Reach for confined space")]
        private int confinedSpaceAttackModifierDiffIncrement;
        [SerializeField]
        [Tooltip("If fighting shieldless in confined space, this modifier is applied to the attack rolls suffered by the defender")]
        private int shieldlessConfinedSpaceModifier;

        [Header("Reach superiority denied")]
        [SerializeField]
        [Tooltip("When a fighter with Reach superiority of any kind is attacked successfully, he loses the reach superiority for this number of rounds")]
        private int superiorityDeniedDuration;
        
        [Header("Confined exempt weapons")]
        [SerializeField]
        [Tooltip("Weapons of this type won't be subject to the confined penalty")]
        private WeaponSkillType confinedExemptWeapon;
        /// <summary>
        /// SpatialCalculator multiplies the whole inferior reach result, base included, by this
        /// value, so a result of -3 with multiplier 2 becomes -6.
        /// </summary>
        [SerializeField]
        [Tooltip("When the fighter is hit since his last action by someone whose weapon has a shorter reach, the Inferior Reach penalty normally applied to the opponent is multiplied by this value and applied to this fighter instead, if he is using a confinedExemptWeapon")]
        private int opponentTooCloseMultiplier;
        [SerializeField]
        [Tooltip("When the fighter is hit since his last action by someone whose weapon has a shorter reach, this penalty multiplied by his weapon Reach is applied to his subsequent Recovers if using a confinedExemptWeapon")]
        private int reachRecoverPenalty;

        public int InferiorReachModifier => inferiorReachModifier;
        public int InferiorReachModifierDiffIncrement => inferiorReachModifierDiffIncrement;
        public int ConfinedSpaceMaxReach => confinedSpaceMaxReach;
        public int ConfinedSpaceAttackModifier => confinedSpaceAttackModifier;
        public int ConfinedSpaceAttackModifierDiffIncrement => confinedSpaceAttackModifierDiffIncrement;
        public int ShieldlessConfinedSpaceModifier => shieldlessConfinedSpaceModifier;
        public int SuperiorityDeniedDuration => superiorityDeniedDuration;
        public WeaponSkillType ConfinedExemptWeapon => confinedExemptWeapon;
        public int OpponentTooCloseMultiplier => opponentTooCloseMultiplier;
        public int ReachRecoverPenalty => reachRecoverPenalty;

        private void OnValidate()
        {
        }
    }
}
