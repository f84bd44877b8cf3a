/*
 * Reduces a DecorationQuantity to its decoration id and count so it can be stored through .NET
 * serialization. The decoration object itself is not saved and has to be looked up by id when
 * loading. GetObjectData and the deserializing constructor use the matching keys "decoration" and
 * "quantity".
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Minimal record, containing the decoration id and its quantity
    /// </summary>
    [Serializable]
    public class DecorationQuantityRecord : ISerializable
    {
        private string decorationId;
        private int quantity;

        public DecorationQuantityRecord(DecorationQuantity decorationQty)
        {
            decorationId = decorationQty.Decoration.Id;
            quantity = decorationQty.Quantity;
        }

        public DecorationQuantityRecord(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the ones written in GetObjectData. Renaming a key on either
            // side stops records that were saved earlier from loading.
            decorationId = info.GetString("decoration");
            quantity = info.GetInt32("quantity");
        }

        /// <summary>
        /// Id of the contained decoration
        /// </summary>
        public string DecorationId
        {
            get
            {
                return decorationId;
            }
        }

        /// <summary>
        /// Owned quantity
        /// </summary>
        public int Quantity
        {
            get
            {
                return quantity;
            }
        }

        #region ISerializable implementation
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("decoration", decorationId);
            info.AddValue("quantity", quantity);
        }
        #endregion
    }
}
