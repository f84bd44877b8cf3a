/*
 * Humanoid variant of the character type factory. The inspector-assigned humanoid body is exposed
 * as Body and handed to every bypass-difficulty calculator it makes, while each penalty applier
 * gets only the inventory.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.EqPenalties;
using UnityEngine;

namespace Vellezo.Cent.Characters.TypeFactories
{
    public class CharacterTypeFactoryHumanoid : CharacterTypeFactoryAbstract
    {
        [SerializeField]
        BodyHumanoid body;

        public override IBody Body => body;

        /// <summary>
        /// Each call makes a new calculator, but all of them share the one body asset.
        /// </summary>
        public override IBypassDifficultyCalculator MakeCoverCalculator(CharInventory inventory) =>
            new BypassDifficultyCalculatorHumanoid(body, inventory);

        public override IEqPenaltyApplier MakeEqPenaltyApplier(CharInventory inventory) =>
            new EqPenaltyApplierHumanoid(inventory);

        void OnValidate()
        {
        }
    }
}
