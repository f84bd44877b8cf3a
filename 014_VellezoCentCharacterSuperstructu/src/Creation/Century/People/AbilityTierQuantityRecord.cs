/*
 * Serializable snapshot of an AbilityTierQuantity that stores consumed amounts rather than
 * remaining ones. On load, remaining values are recomputed against the settings in force at that
 * time. GetObjectData and the serialization constructor must use the same key strings.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    [Serializable]
    public class AbilityTierQuantityRecord : ISerializable
    {
        private string tierId;
        private int consumedUses;
        private int consumedReserve;
        private int remainingCooldown;

        public AbilityTierQuantityRecord(string tierId, AbilityTierQuantity quantity)
        {
            this.tierId = tierId;
            // For example, max 5 with 2 remaining is saved as 3 consumed.
            consumedUses = quantity.MaxAvailableUses - quantity.RemainingUses;
            consumedReserve = quantity.ReserveSize - quantity.RemainingReserve;
            remainingCooldown = quantity.RemainingCooldown;
        }

        public AbilityTierQuantityRecord(SerializationInfo info, StreamingContext context)
        {
            // The key "tier" must match the one written in GetObjectData; renaming either key
            // makes earlier saved data unreadable.
            tierId = info.GetString("tier");
            consumedUses = info.GetInt32("consumedUses");
            consumedReserve = info.GetInt32("consumedReserve");
            remainingCooldown = info.GetInt32("remainingCooldown");
        }

        public string TierId => tierId;
        public int ConsumedUses => consumedUses;
        public int ConsumedReserve => consumedReserve;
        public int RemainingCooldown => remainingCooldown;

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("tier", tierId);
            info.AddValue("consumedUses", consumedUses);
            info.AddValue("consumedReserve", consumedReserve);
            info.AddValue("remainingCooldown", remainingCooldown);
        }
    }
}
