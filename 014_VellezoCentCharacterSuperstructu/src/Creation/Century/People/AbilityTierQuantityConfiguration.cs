/*
 * Inspector-edited asset holding the integers that drive AbilityTierQuantity: pool size, reserve
 * size, cooldown length counted in created characters, and how many abilities one character may
 * assign to the tier.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierQuantityConfiguration : ScriptableObject, IAbilityTierQuantityConfiguration
    {
        /// <summary>
        /// Sets the initial RemainingUses and the ceiling that RestoreUse and Replenish fill up to.
        /// </summary>
        [SerializeField,
        Tooltip("How many characters can select the same ability for this tier before the cooldown triggers")]
        private int maxAvailableUses;

        [SerializeField,
        Tooltip("How many characters can select the same ability for this tier in addition to Max Available Uses. Reserve is used to renew the available uses when the cooldown period ends")]
        private int reserveSize;

        /// <summary>
        /// Given to the Cooldown, which AbilityTierQuantity ticks once per CountCharacterCreated
        /// call.
        /// </summary>
        [SerializeField,
        Tooltip("After the first Available Use is employed, this amount of character must be created before Available Uses are renewed, providing there is enough reserve")]
        private int cooldownDuration;

        [SerializeField,
        Tooltip("How many ability a Character can select for this tier")]
        private int usesPerCharacter;

        public int MaxAvailableUses => maxAvailableUses;
        public int ReserveSize => reserveSize;
        public int CooldownDuration => cooldownDuration;
        public int UsesPerCharacter => usesPerCharacter;
    }    
}
