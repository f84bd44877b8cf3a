/*
 * Snapshot of the armor protecting one body part: its name, the capped total bypass difficulty
 * and, for each counted armor piece, its damage protection and anti-armor resistance. The
 * constructor reads values out of a CoveringArmor once, so later changes to that armor are not
 * reflected.
 */
using System.Collections.Generic;
using Vellezo.Cent.Items.Armors;

namespace Vellezo.Cent.Characters.Anatomy {
    public class BodyPartArmorSummary {
        private string bpName;
        private int bypassDifficulty;
        private List<int> damageProtections;
        private List<int> antiArmorResistances;

        public BodyPartArmorSummary(IBodyPart bodyPart, CoveringArmor coveringArmor) {
            bpName = bodyPart.BodyPartName;
            bypassDifficulty = coveringArmor.TotalBypassDifficulty;
            damageProtections = new List<int>();
            antiArmorResistances = new List<int>();

            // Both lists grow in the same loop, so index i in each refers to the same piece; only
            // pieces that CoveringArmor kept, those with positive difficulty for this part,
            // appear.
            foreach (var armorPiece in coveringArmor.ArmorPieces) {
                damageProtections.Add(armorPiece.DamageProtection);
                antiArmorResistances.Add(armorPiece.AntiArmorResistance);
            }
        }

		/// <summary>
		/// Name and difficulty are settable after construction, unlike the two lists.
		/// </summary>
		public string BpName {
            get { return bpName; }
            set { bpName = value; }
        }
		public int BypassDifficulty {
            get { return bypassDifficulty; }
            set { bypassDifficulty = value; }
        }
		public IEnumerable<int> DamageProtections { get { return damageProtections; } }
		public IEnumerable<int> AntiArmorResistances { get { return antiArmorResistances; } }
    }
}
