/*
 * Turns an armor summary into display strings: the bypass difficulty goes through
 * ReadableValue.NumberToString, and the per-piece protection and resistance values are joined with
 * a configurable separator. When a part has no counted armor the joined text is empty and the
 * configured no-armor text is shown instead. BodyPartArmorSummaryText only carries the four
 * resulting strings.
 */
using UnityEngine;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Characters.Anatomy {
    public class BodyPartArmorSummaryStringifier : ScriptableObject {
        [SerializeField, Tooltip("Separates multiple values for the same armor property")]
        private string multiValueSeparator;
        [SerializeField, Tooltip("Value shown for a stat when no armor is on the Body Part")]
        private string noArmorValue;

        public BodyPartArmorSummaryText Stringify(BodyPartArmorSummary summary) {
			// Bypass difficulty is always formatted as a number, with no no-armor substitution.
			var bypassDiff = ReadableValue.NumberToString(summary.BypassDifficulty, false);
			// Example: protections 3 and 5 with separator " / " give "3 / 5"; with no pieces
			// string.Join returns an empty string, which CoalesceNoArmor replaces.
			var damageProt = CoalesceNoArmor(string.Join(multiValueSeparator , summary.DamageProtections));
			var antiArmour = CoalesceNoArmor(string.Join(multiValueSeparator , summary.AntiArmorResistances));

            return new BodyPartArmorSummaryText(summary.BpName, bypassDiff, damageProt, antiArmour);
		}

        private string CoalesceNoArmor(string statTextValue) {
            if(string.IsNullOrEmpty(statTextValue)) {
                return noArmorValue;
            }
            return statTextValue;
        }
    }

    /// <summary>
    /// Immutable holder; every field is set once in the constructor.
    /// </summary>
    public class BodyPartArmorSummaryText {
        private string bpName;
        private string bypassDifficulty;
        private string damageProtection;
        private string antiArmorResistance;

        public BodyPartArmorSummaryText(string bpName,
            string bypassDifficulty, string damageProtection, string antiArmorResistance) {
            this.bpName = bpName;
            this.bypassDifficulty = bypassDifficulty;
            this.damageProtection = damageProtection;
            this.antiArmorResistance = antiArmorResistance;
        }

		public string BpName { get { return bpName; } }
		public string BypassDifficulty { get { return bypassDifficulty; } }
		public string DamageProtection { get { return damageProtection; } }
		public string AntiArmorResistance { get { return antiArmorResistance; } }
	}
}
