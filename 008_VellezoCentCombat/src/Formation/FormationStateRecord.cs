/*
 * Unchanging snapshot of a formation's cohesion, threat count and whether it has just rotated. It
 * serializes through ISerializable with a matching constructor and GetObjectData pair.
 */
using System;
using System.Runtime.Serialization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    [Serializable]
    public class FormationStateRecord : ISerializable
    {
        private int cohesion;
        private int threats;
        private bool freshlyRotated;

        public FormationStateRecord(int cohesion, int threats, bool freshlyRotated)
        {
            this.cohesion = cohesion;
            this.threats = threats;
            this.freshlyRotated = freshlyRotated;
        }

        /// <summary>
        /// Deserialization constructor. The keys must match those written in GetObjectData,
        /// including "rotated" for freshlyRotated, because GetInt32 and GetBoolean throw on a
        /// missing entry.
        /// </summary>
        public FormationStateRecord(SerializationInfo info, StreamingContext context)
        {
            cohesion = info.GetInt32("cohesion");
            threats = info.GetInt32("threats");
            freshlyRotated = info.GetBoolean("rotated");
        }

        public int Cohesion => cohesion;

        public int Threats => threats;

        public bool FreshlyRotated => freshlyRotated;

        /// <summary>
        /// Writes the three fields under fixed names. Renaming a key here without changing the
        /// constructor breaks reading of saved data.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("cohesion", cohesion);
            info.AddValue("threats", threats);
            info.AddValue("rotated", freshlyRotated);
        }
    }
}
