/*
 * Attribute whose base value can be raised or lowered within ability limits, keeping its levelable
 * controller in step by raising or lowering the level directly on each change.
 */
using UnityEngine;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.Records;

namespace Vellezo.Cent.Characters.Attributes {
    public class LevelableAttribute
        : LevelableWrapper
        , ILevelableAttribute {

        public int BaseValue { get; private set; }

        public LevelableAttribute(int baseValue, LevelableController attributeController) {
            BaseValue = baseValue;
            PrimaryLevelableController = attributeController;
        }

        public void IncreaseBase() {
            // At MAX_ABILITY the call does nothing, and DecreaseBase likewise does nothing at
            // MIN_ABILITY, so base and controller never change one without the other.
            if(BaseValue < ConstantsAbility.MAX_ABILITY) {
                ++BaseValue;
                PrimaryLevelableController.IncreaseLevelDirectly();
            }
        }

        public void DecreaseBase() {
            if (BaseValue > ConstantsAbility.MIN_ABILITY) {
                --BaseValue;
                PrimaryLevelableController.DecreaseLevelDirectly();
            }
        }
    }
}
