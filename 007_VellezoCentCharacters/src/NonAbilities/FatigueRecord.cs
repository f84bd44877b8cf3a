/*
 * Holds a snapshot of a Fatigue object: two pure values taken from its memento, plus the derived
 * current and long-term fatigue read straight from the Fatigue. Only the two pure values go
 * through ISerializable, under the keys "fatigue" and "lt". A record rebuilt from serialized data
 * therefore carries just those two values; CurrentFatigue and LongTerm keep their default of zero.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.NonAbilities
{
    [Serializable]
    public class FatigueRecord : ISerializable
    {
        int pureCurrentFatigue;
        float pureLongTermFatigue;
        int currentFatigue;
        int longTerm;

        public FatigueRecord(int pureCurrentFatigue, float pureLongTermFatigue, int currentFatigue, int longTerm)
        {
            this.pureCurrentFatigue = pureCurrentFatigue;
            this.pureLongTermFatigue = pureLongTermFatigue;
            this.currentFatigue = currentFatigue;
            this.longTerm = longTerm;
        }

        /// <summary>
        /// Reads the pure values through CreateMemento and the derived values through the public
        /// properties, so one record captures both views of the same Fatigue at one moment.
        /// </summary>
        public FatigueRecord(Fatigue fatigue)
        {
            var mem = fatigue.CreateMemento();
            pureCurrentFatigue = mem.PureCurrentFatigue;
            pureLongTermFatigue = mem.PureLongTermFatigue;
            currentFatigue = fatigue.CurrentFatigue;
            longTerm = fatigue.LongTerm;
        }

        /// <summary>
        /// Deserialization constructor. The keys and types here must match GetObjectData exactly,
        /// or GetValue throws when loading.
        /// </summary>
        public FatigueRecord(SerializationInfo info, StreamingContext context)
        {
            pureCurrentFatigue = (int)info.GetValue("fatigue", typeof(int));
            pureLongTermFatigue = (float)info.GetValue("lt", typeof(float));
        }

        public int PureCurrentFatigue { get => pureCurrentFatigue; }
        public float PureLongTermFatigue { get => pureLongTermFatigue; }
        public int CurrentFatigue { get => currentFatigue; }
        public int LongTerm { get => longTerm; }

        /// <summary>
        /// Writes only the pure values; the derived pair is not persisted.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("fatigue", pureCurrentFatigue);
            info.AddValue("lt", pureLongTermFatigue);
        }
    }
}
