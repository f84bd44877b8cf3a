/*
 * Copies each DecorationQuantity of a DecorationCase into a DecorationQuantityRecord, which keeps
 * only the decoration id and quantity, and writes that list under one key for .NET serialization.
 * The deserializing constructor reads the list back from the same key, so both sides must keep
 * that key name in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Stores a decoration case for later serialization and persistence
    /// Only contains the id of the included decoration and its quantity
    /// </summary>
    [Serializable]
    public class DecorationCaseRecord : ISerializable
    {
        private List<DecorationQuantityRecord> decorationQuantities;

        public DecorationCaseRecord(DecorationCase decorationCase)
        {
            decorationQuantities = new List<DecorationQuantityRecord>();
            // This is a snapshot taken at construction, with each entry copied into a new record,
            // so decorations added to the case afterwards do not appear in this record.
            foreach (var quantity in decorationCase.GetQuantities())
            {
                decorationQuantities.Add(new DecorationQuantityRecord(quantity));
            }
        }

        public DecorationCaseRecord(SerializationInfo info, StreamingContext context)
        {
            decorationQuantities = (List<DecorationQuantityRecord>)info.GetValue("decorations", typeof(List<DecorationQuantityRecord>));
        }

        public IReadOnlyCollection<DecorationQuantityRecord> DecorationQuantities
        {
            get
            {
                return decorationQuantities;
            }
        }

        #region ISerializable implementation
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("decorations", decorationQuantities);
        }
        #endregion
    }
}
