/*
 * Holds the accessor's state as one string and supports ISerializable, so a formatter writes and
 * reads that string under the key "state".
 */
using System;
using System.Runtime.Serialization;
using UnityEngine;

namespace Vellezo.Cent.GlobalVars.Persistence
{
    [Serializable]
    public class SavedGlobalVars : ISerializable
    {
        private string state;

        public SavedGlobalVars(IGlobalVarsAccessor varsAccessor)
        {
            this.state = varsAccessor.GetPersistentState();
        }

        /// <summary>
        /// The deserialization constructor used by ISerializable. Its key must match the one
        /// written in GetObjectData.
        /// </summary>
        public SavedGlobalVars(SerializationInfo info, StreamingContext context)
        {
            state = info.GetString("state");
        }

        public string State
        {
            get { return state; }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("state", state);
        }
    }
}
