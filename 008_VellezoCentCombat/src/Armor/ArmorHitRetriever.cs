/*
 * Picks which armor piece on a body part absorbs a failed bypass. Pieces are ordered by effective
 * damage protection against the attack's anti-armor, weakest first. Each piece's bypass difficulty
 * is subtracted from the failure margin until the margin goes negative.
 */
using System;
using System.Linq;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Armors.General;

namespace Vellezo.Cent.Combat.Armor
{
    public class ArmorHitRetriever
    {
        private DamageProtectionCalculator protectionCalculator;


        public ArmorHitRetriever(DamageProtectionCalculator protectionCalculator)
        {
            this.protectionCalculator = protectionCalculator;
        }


        public IArmor SelectArmorHit(CoveringArmor bpCoveringArmor, int rollFailureMargin, int antiArmor)
        {
            var equippedArmors = bpCoveringArmor.ArmorPieces;

            if (equippedArmors.Count == 1)
            {
                return equippedArmors.ElementAt(0);
            }

            // This is reached only when no piece is worn, because the single-piece case has
            // already returned.
            if (equippedArmors.Count == 0)
            {
                throw new InvalidOperationException(
                    "An armor was hit, but no armor were worn on the hit body part");
            }

            // lightest protection first, from the attacker perspective
            var orderedArmors = equippedArmors.OrderBy(ap =>
                protectionCalculator.CalculateDamageProtection(antiArmor, ap.AntiArmorResistance,
                    ap.DamageProtection));

            foreach (var armorPiece in orderedArmors)
            {
                // Example: with margin 5 and ordered difficulties 3 then 4, 5-3=2 moves on and
                // 2-4=-2 selects the second piece.
                rollFailureMargin -= bpCoveringArmor.ArmorBypassDifficulty(armorPiece);

                if (rollFailureMargin < 0)
                {
                    return armorPiece;
                }
            }

            // The margin outlasted every piece, so the most protective one is returned. OrderBy is
            // lazy, so Last sorts the pieces again.
            return orderedArmors.Last();
        }
    }
}
