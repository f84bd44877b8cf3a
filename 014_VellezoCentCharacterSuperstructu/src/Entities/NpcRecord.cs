/*
 * Serializable snapshot of an NPC: its id plus record forms of attributes, skills, morale,
 * fatigue, health and inventory. Unlike the playable records it takes the plain, non-levelable
 * attribute and skill sets, also stores the inventory, and has no stress entry. The capture
 * constructor wraps each live object in its record type, GetObjectData writes those records under
 * fixed names, and the deserializing constructor reads them back under the same names, so renaming
 * an entry on only one side makes stored NPCs unreadable.
 */
using System.Runtime.Serialization;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    [System.Serializable]
    public class NpcRecord : ISerializable
    {
        private long             npcId;
        private AttributeSetRecord attributes;
        private SkillSetRecord     skills;
        private MoraleRecord     morale;
        private FatigueRecord    fatigue;
        private HealthRecord     health;
        private InventoryRecord  inventory;


        public NpcRecord(long npcId, IAttributeSet attributes, ISkillSet skills, Morale morale,
            Fatigue fatigue, IHealth health, CharInventory inventory)
        {
            // The id is stored as given; nothing here checks that it is unique.
            this.npcId = npcId;

            this.attributes = new AttributeSetRecord(attributes);
            this.skills     = new SkillSetRecord(skills);
            this.morale     = new MoraleRecord(morale);
            this.fatigue    = new FatigueRecord(fatigue);
            this.health     = new HealthRecord(health);
            this.inventory  = new InventoryRecord(inventory);
        }


        public NpcRecord(SerializationInfo info, StreamingContext context)
        {
            npcId = info.GetInt64("id");

            // Each GetValue call asks for the exact record type and casts the result back to it;
            // an absent entry makes SerializationInfo throw, so all seven entries must exist in
            // stored data.
            attributes = (AttributeSetRecord) info.GetValue("attributes", typeof(AttributeSetRecord));
            skills     = (SkillSetRecord) info.GetValue("skills", typeof(SkillSetRecord));
            morale     = (MoraleRecord) info.GetValue("morale", typeof(MoraleRecord));
            fatigue    = (FatigueRecord) info.GetValue("fatigue", typeof(FatigueRecord));
            health     = (HealthRecord) info.GetValue("health", typeof(HealthRecord));
            inventory  = (InventoryRecord) info.GetValue("inventory", typeof(InventoryRecord));
        }


        public long              NpcId       => npcId;
        public AttributeSetRecord Attributes   => attributes;
        public SkillSetRecord      Skills       => skills;
        public MoraleRecord      Morale       => morale;
        public FatigueRecord     Fatigue      => fatigue;
        public HealthRecord      Health       => health;
        public InventoryRecord   Inventory    => inventory;


        #region ISerializable

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("id", npcId);

            info.AddValue("attributes", attributes);
            info.AddValue("skills", skills);
            info.AddValue("morale", morale);
            info.AddValue("fatigue", fatigue);
            info.AddValue("health", health);
            info.AddValue("inventory", inventory);
        }

        #endregion
    }
}
