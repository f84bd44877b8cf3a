using System;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Arguments included when an decoration is won in a DecorationCase
    /// </summary>
    public class DecorationWonEventArgs : EventArgs
    {
        /// <summary>
        /// Creates event arguments
        /// </summary>
        /// <param name="decorationId">Id of the decoration from the database that has been won</param>
        /// <param name="qty">The quantity of decoration that has been added</param>
        /// <param name="decorationCase">The modified DecorationCase</param>
        public DecorationWonEventArgs(string decorationId, int qty, DecorationCase decorationCase)
        {
            this.DecorationId = decorationId;
            // This is the amount added by this call, not the new total in the case.
            this.Qty = qty;
            this.DecorationCase = decorationCase;
        }

        /// <summary>
        /// Id of the decoration, relates to the decoration database
        /// </summary>
        public string DecorationId { get; private set; }

        /// <summary>
        /// Quantity of the added decoration
        /// </summary>
        public int Qty { get; private set; }

        /// <summary>
        /// The modified DecorationCase
        /// </summary>
        public DecorationCase DecorationCase { get; private set; }
    }
}
