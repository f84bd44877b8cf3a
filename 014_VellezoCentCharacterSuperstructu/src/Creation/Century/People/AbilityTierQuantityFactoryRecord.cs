/*
 * Restores AbilityTierQuantity objects from saved records. It finds the record whose TierId
 * matches and feeds its consumed counts and remaining cooldown, together with the current
 * settings, into the restoring constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AbilityTierQuantityFactoryRecord : IAbilityTierQuantityFactory
    {
        private IReadOnlyCollection<AbilityTierQuantityRecord> quantityRecords;

        public AbilityTierQuantityFactoryRecord(IReadOnlyCollection<AbilityTierQuantityRecord> quantityRecords)
        {
            this.quantityRecords = quantityRecords;
        }

        public AbilityTierQuantity MakeAbilityTierQuantity(string tierId, IAbilityTierQuantityConfiguration quantitySettings)
        {
            // If several records share an id, the first match wins. A missing tier throws
            // ArgumentException instead of falling back to a fresh quantity.
            var quantityRecord = quantityRecords.FirstOrDefault(qr => qr.TierId == tierId);
            if(quantityRecord == null)
            {
                throw new ArgumentException($"Cannot find Ability Tier with id {tierId}");
            }

            return new AbilityTierQuantity(quantityRecord.ConsumedUses, quantityRecord.ConsumedReserve, quantityRecord.RemainingCooldown, quantitySettings);
        }
    }
}
