/*
 * Unity asset exposing the inspector-set Integrity stain base penalty through ITraitConfiguration;
 * StainIntegrityApplier multiplies it by the Integrity level.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Traits
{
    public class TraitConfiguration : ScriptableObject, ITraitConfiguration
    {
        [SerializeField, Tooltip("Xp penalty applied to Integrity for each positive level of Integrity after a corrupt action")]
        int stainIntegrityBasePenalty;
        public int StainIntegrityBasePenalty => stainIntegrityBasePenalty;

        void OnValidate()
        {
        }
    }
}
