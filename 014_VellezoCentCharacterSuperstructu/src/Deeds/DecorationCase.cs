using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Represents a case of won decorations as a list of parsed decorations
    /// Not a monobehaviour because we'll have to persists it later
    /// </summary>
    public class DecorationCase
    {
        /// <summary>
        /// Mapping id-to-decorations inside the case
        /// We're not keeping duplicates
        /// </summary>
        private Dictionary<string, DecorationQuantity> decorations = null;

        /// <summary>
        /// Raised after every AddDecoration call, whether the id was new or already held, and also
        /// for each entry restored by the loader.
        /// </summary>
        public event EventHandler<DecorationWonEventArgs> DecorationWon;

        public DecorationCase()
        {
            decorations = new Dictionary<string, DecorationQuantity>();
        }

        /// <summary>
        /// Checks if any decorations are part of the case
        /// </summary>
        public bool IsDecorated
        {
            get
            {
                // Counts stored entries, so a case holding a decoration at quantity zero or below
                // still reads as decorated.
                return decorations.Values.Count > 0;
            }
        }

        public void AddDecoration(Decoration decoration)
        {
            AddDecoration(decoration, 1);
        }

        /// <summary>
        /// Keyed by decoration id: a second add of the same id raises Quantity, for example 2 then
        /// 3 gives 5, instead of storing a second entry.
        /// </summary>
        public void AddDecoration(Decoration decoration, int quantity)
        {
            if (decorations.ContainsKey(decoration.Id))
            {
                //Has already has decorations, add a quantity
                decorations[decoration.Id].Quantity += quantity;
            }
            else
            {
                //Didn't own decoration earlier, store it new
                decorations.Add(decoration.Id, new DecorationQuantity(decoration, quantity));
            }
            //Signal that new decoration quantity was earned
            DecorationWon?.Invoke(this, new DecorationWonEventArgs(decoration.Id, quantity, this));
        }

        public IReadOnlyCollection<DecorationQuantity> GetQuantities()
        {
            // Returns the live dictionary values, so later adds and Clear show through to anyone
            // still holding this collection.
            return decorations.Values;
        }

        public void Clear()
        {
            // Raises no event, so listeners are not told that the case was emptied.
            decorations.Clear();
        }
    }
}
