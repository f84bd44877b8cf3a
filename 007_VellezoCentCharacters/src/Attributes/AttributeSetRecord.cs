/*
 * Serializable copy of an attribute set. One constructor snapshots the nine values from any
 * IAttributeSet. The other is called by the runtime serializer and reads the values back by name,
 * and GetObjectData writes them out under the same names.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.Attributes {

    [Serializable]
    public class AttributeSetRecord : IAttributeSet, ISerializable {
        
        public AttributeSetRecord(IAttributeSet initializer) {
            Awareness = initializer.Awareness;
            Bravery = initializer.Bravery;
            Charisma = initializer.Charisma;
            Constitution = initializer.Constitution;
            Coordination = initializer.Coordination;
            Endurance = initializer.Endurance;
            Intellect = initializer.Intellect;
            Quickness = initializer.Quickness;
            Strength = initializer.Strength;
        }
        
        /// <summary>
        /// Every key must match one that GetObjectData writes. GetInt32 throws a
        /// SerializationException for a missing name, so renaming or dropping a key makes
        /// previously saved data unreadable.
        /// </summary>
        public AttributeSetRecord(SerializationInfo info, StreamingContext context) {
            Strength = info.GetInt32("strength");
            Constitution = info.GetInt32("constitution");
            Endurance = info.GetInt32("endurance");
            Quickness = info.GetInt32("quickness");
            Coordination = info.GetInt32("coordination");
            Charisma = info.GetInt32("charisma");
            Awareness = info.GetInt32("awareness");
            Intellect = info.GetInt32("intellect");
            Bravery = info.GetInt32("bravery");
        }
        
        public int Awareness { get; private set; }
        public int Bravery { get; private set; }
        public int Charisma { get; private set; }
        public int Constitution { get; private set; }
        public int Coordination { get; private set; }
        public int Endurance { get; private set; }
        public int Intellect { get; private set; }
        public int Quickness { get; private set; }
        public int Strength { get; private set; }

        /// <summary>
        /// SerializationInfo looks values up by name, so the order of these calls does not matter.
        /// Only the key strings and their Int32 type must stay in step with the reading
        /// constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("strength", Strength);
            info.AddValue("constitution", Constitution);
            info.AddValue("endurance", Endurance);
            info.AddValue("quickness", Quickness);
            info.AddValue("coordination", Coordination);
            info.AddValue("charisma", Charisma);
            info.AddValue("awareness", Awareness);
            info.AddValue("intellect", Intellect);
            info.AddValue("bravery", Bravery);
        }
    }

}
