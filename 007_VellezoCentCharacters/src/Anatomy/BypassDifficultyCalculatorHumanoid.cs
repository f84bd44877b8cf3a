/*
 * Works out which worn armor covers a given humanoid body part and how hard it is to bypass there.
 * The part is matched by identifier against the body's six parts, and each match picks a selector
 * that reads the armor's bypass difficulty for that part, along with the inventory slots that can
 * cover it. Those pieces are fed to a CoveringArmor capped at 1000.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Items.Armors;

namespace Vellezo.Cent.Characters.Anatomy {
    class BypassDifficultyCalculatorHumanoid : IBypassDifficultyCalculator {
        private BodyHumanoid body;
        private CharInventory inventory;

        public BypassDifficultyCalculatorHumanoid(BodyHumanoid body, CharInventory inventory) {
            this.body = body;
            this.inventory = inventory;
        }

        public CoveringArmor CalculateBypassDifficulty(IBodyPart bodyPart) {
            // Default selector returns 0, so a part whose id matches none of the six gets a
            // CoveringArmor with no pieces and a total of 0.
            Func<IArmor, int> tryGetDifficulty = (armor) => { return 0; };

            CoveringArmor output;
            var armorPieces = new List<IArmor>();

            string partId = bodyPart.BodyPartId;

            if (partId == body.Head.BodyPartId) {
                tryGetDifficulty = (armor) => { return armor.BypassDifficulty.Head; };
                // Head and neck both draw from the helmet slot but read different difficulty
                // values from it.
                armorPieces.Add(inventory.Helmet.WornItem);
            } else if (partId == body.Neck.BodyPartId) {
                tryGetDifficulty = (armor) => { return armor.BypassDifficulty.Neck; };
                armorPieces.Add(inventory.Helmet.WornItem);
            } else if (partId == body.Torso.BodyPartId) {
                tryGetDifficulty = (armor) => { return armor.BypassDifficulty.Torso; };
                // Torso, arm and groin are covered by torso armor alone.
                armorPieces.Add(inventory.TorsoArmor.WornItem);
            } else if (partId == body.Arm.BodyPartId) {
                tryGetDifficulty = (armor) => { return armor.BypassDifficulty.Arm; };
                armorPieces.Add(inventory.TorsoArmor.WornItem);
            } else if (partId == body.Groin.BodyPartId) {
                tryGetDifficulty = (armor) => { return armor.BypassDifficulty.Groin; };
                armorPieces.Add(inventory.TorsoArmor.WornItem);
            } else if (partId == body.Leg.BodyPartId) {
                tryGetDifficulty = (armor) => { return armor.BypassDifficulty.Leg; };
                // Legs can be covered by both torso armor and leggings, so their difficulties add
                // up.
                armorPieces.Add(inventory.TorsoArmor.WornItem);
                armorPieces.Add(inventory.Leggings.WornItem);
            }

            // The cap limits what TotalBypassDifficulty reports: pieces of 700 and 500 total 1200
            // but report 1000.
            output = new CoveringArmor(tryGetDifficulty, 1000);

            foreach (var armor in armorPieces) {
                // AddArmorPiece skips null pieces and those with zero or negative difficulty for
                // this part.
                output.AddArmorPiece(armor);
            }

            return output;
        }
    }
}
