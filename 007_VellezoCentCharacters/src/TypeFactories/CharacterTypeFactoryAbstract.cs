/*
 * Base Unity asset type for character factories per body type. A subclass supplies the body and
 * makes, for a given inventory, the bypass-difficulty calculator and the equipment penalty
 * applier.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.EqPenalties;
using UnityEngine;

namespace Vellezo.Cent.Characters.TypeFactories
{
    public abstract class CharacterTypeFactoryAbstract : ScriptableObject, ICharacterTypeFactory
    {
        public abstract IBody Body { get; }

        public abstract IBypassDifficultyCalculator MakeCoverCalculator(CharInventory inventory);
        public abstract IEqPenaltyApplier MakeEqPenaltyApplier(CharInventory inventory);
    }
}
