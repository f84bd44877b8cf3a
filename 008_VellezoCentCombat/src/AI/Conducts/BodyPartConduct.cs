/*
 * Holds designer-set coefficients that AI code reads through IBodyPartConduct when it scores body
 * parts as attack targets. Each value is a serialized Unity field behind a getter-only property,
 * so it is edited on the asset in the Inspector and nothing in this class writes it afterwards.
 * The attack-modifier, missing-Stance and armor values are stored here directly. The normalization
 * values are forwarded from a nested NormalizationConfiguration, and the armor bypass settings are
 * handed out only through their interface.
 */
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts
{
    [CreateAssetMenu(fileName = "BodyPart Conduct", menuName = "Cent/Combat/AI/Body Part Conduct")]
    public class BodyPartConduct : ScriptableObject, IBodyPartConduct
    {
        [SerializeField]
        [Tooltip("The attack modifier of the BP is multiplied by this coefficient to influence its weight")]
        private float attackModifierMultiplier;

        [SerializeField]
        [Tooltip("The attack modifier multiplier is reduced by this value for each skill difference factor. Negative skill difference (meaning the attacker is less skilled than the defender) will actually increase the multiplier, making attacks on harder-to-hit Body Parts less likely.")]
        private float attackModifierMultiplierReducerBySkill;

        [SerializeField]
        [Tooltip("The product of the missing Stance of the target and the damage multiplier of the BPis multiplied by this coefficient to influence its weight")]
        private float missingStanceMultiplier;

        [SerializeField]
        private float armorMultiplier;

        [SerializeField]
        [Tooltip("Armor multiplier when the attacker is using an Attitude that reduces the damage done")]
        private float armorMultiplierLowDamageAttitude;

        [SerializeField]
        [Tooltip("The Anti-Armor of the weapon compared to the Anti-Armor Resistance reduces the armor weight by this factor")]
        private float antiArmorMultiplier;

        [SerializeField]
        private ArmorBypassConfiguration armorSettings;

        [SerializeField]
        private NormalizationConfiguration normalizationSettings;

        public float AttackModifierMultiplier => attackModifierMultiplier;
        public float AttackModifierMultiplierReducerBySkill => attackModifierMultiplierReducerBySkill;
        public float MissingStanceMultiplier => missingStanceMultiplier;
        public float ArmorMultiplier => armorMultiplier;
        public float ArmorMultiplierLowDamageAttitude => armorMultiplierLowDamageAttitude;
        public float AntiArmorMultiplier => antiArmorMultiplier;
        /// <summary>
        /// Neither value has its own field here; both read through normalizationSettings, so
        /// editing the nested configuration on the asset changes them.
        /// </summary>
        public float NormalizeTo => normalizationSettings.NormalizeTo;
        public float DiscardThreshold => normalizationSettings.DiscardThreshold;
        /// <summary>
        /// Returned as IArmorBypassConfiguration, so readers see only the interface's members and
        /// not the concrete serialized type.
        /// </summary>
        public IArmorBypassConfiguration ArmorSettings => armorSettings;

        private void OnValidate()
        {
        }
    }
}
