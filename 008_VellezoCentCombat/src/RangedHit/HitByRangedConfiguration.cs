/*
 * Inspector-edited asset that supplies every table HitByRanged reads: ranged weapons, distance
 * tiers, armor bypass and protection settings, the normalization for body-part weights, the
 * strength damage calculator and stat interpreters. Each property returns the serialized field
 * itself, with arrays exposed as read-only collections.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Items.Armors.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.RangedHit
{
    public class HitByRangedConfiguration : ScriptableObject, IHitByRangedConfiguration
    {
        /// <summary>
        /// HitByRanged takes the first weapon whose TypeId matches, so later entries with a
        /// duplicate id are never reached.
        /// </summary>
        [Header("Weapon data")]
        [SerializeField]
        private RangedWeaponData[] rangedWeapons;
        
        /// <summary>
        /// Looked up by exact Range; a shot distance with no matching tier makes Hit throw.
        /// </summary>
        [Header("Distances")]
        [SerializeField]
        private DistanceDifficulty[] distances;
        
        [Header("Armor")]
        [SerializeField]
        private ArmorBypassConfiguration armorBypassSettings;
        [SerializeField]
        private ArmorProtectionConfiguration armorProtectionSettings;
        
        /// <summary>
        /// Supplies NormalizeTo and DiscardThreshold to the normalizer in SelectBodyPart.
        /// </summary>
        [Header("BodyPart Selection")]
        [SerializeField]
        [Tooltip("Normalizes the weights used for the selection of the BodyPart hit")]
        private NormalizationConfiguration bpSelectionNormalization;

        [Header("Utilities")]
        [SerializeField]
        private StrengthDamageCalculator strengthDamageCalculator;
        [SerializeField]
        private StatInterpreterSet statInterpreters;

        public IReadOnlyCollection<IRangedWeaponData> RangedWeapons => this.rangedWeapons;
        public IReadOnlyCollection<IDistanceDifficulty> Distances => this.distances;
        public IArmorBypassConfiguration ArmorBypassSettings => this.armorBypassSettings;
        public IArmorProtectionConfiguration ArmorProtectionSettings => this.armorProtectionSettings;
        public NormalizationConfiguration BpSelectionNormalization => this.bpSelectionNormalization;
        public IStrengthDamageCalculator StrengthDamageCalculator => strengthDamageCalculator;
        public StatInterpreterSet StatInterpreters => statInterpreters;

        private void OnValidate()
        {
        }
    }
}
