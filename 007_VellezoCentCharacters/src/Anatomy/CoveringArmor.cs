/*
 * Collects the armor pieces covering one body part, using a supplied selector to read each piece's
 * bypass difficulty for that part, and reports their sum capped at a maximum. Null pieces and
 * pieces with non-positive difficulty are ignored, so ArmorPieces lists only pieces that count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Vellezo.Cent.Items.Armors;

namespace Vellezo.Cent.Characters.Anatomy {
    public class CoveringArmor {
        private List<IArmor> armorPieces;
        private Func<IArmor, int> getBypassDifficulty;
        private int totalBypassDifficulty;
        private readonly int maxBypassDifficulty;

        public int TotalBypassDifficulty { 
            get {
                // The cap is applied on read and the stored sum is uncapped: 600 plus 600 with a
                // maximum of 1000 stores 1200 and returns 1000.
                return Mathf.Min(totalBypassDifficulty, maxBypassDifficulty);
            }
        }

        public IReadOnlyCollection<IArmor> ArmorPieces { get { return armorPieces; } } 

        public CoveringArmor(Func<IArmor, int> getBypassDifficulty, int maxDifficulty) {
            armorPieces = new List<IArmor>();
            maxBypassDifficulty = maxDifficulty;
            this.getBypassDifficulty = getBypassDifficulty;
        }

        public void AddArmorPiece(IArmor armorPiece) {
            // The selector is called twice per piece, so it has to give the same answer both
            // times.
            if (armorPiece != null && getBypassDifficulty(armorPiece) > 0) {
                armorPieces.Add(armorPiece);
                totalBypassDifficulty += getBypassDifficulty(armorPiece);
            }
        }

        /// <summary>
        /// Applies the same selector to any piece, whether or not it was added.
        /// </summary>
        public int ArmorBypassDifficulty(IArmor armorPiece) {
            return getBypassDifficulty(armorPiece);
        }
    }
}
