/*
 * A levelable skill whose level progress comes from the LevelableWrapper base, through the
 * controller passed in. The potential value is kept here and changed by one step or by an amount,
 * bounded by ConstantsAbility.MIN_ABILITY and MAX_ABILITY.
 */
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Levelable;
using UnityEngine;

namespace Vellezo.Cent.Characters.Skills
{
    public class LevelableSkill : LevelableWrapper, ILevelableSkill
    {
        public LevelableSkill(
            int potentialValue,
            LevelableController skillController)
        {
            // The constructor stores the potential unchecked; only the methods below apply the
            // bounds.
            PotentialValue = potentialValue;
            PrimaryLevelableController = skillController;
        }

        public int PotentialValue { get; private set; }

        public void IncreasePotential()
        {
            if (PotentialValue < ConstantsAbility.MAX_ABILITY)
                PotentialValue++;
        }
        public void DecreasePotential()
        {
            if (PotentialValue > ConstantsAbility.MIN_ABILITY)
                PotentialValue--;
        }
        public void AlterPotential(int alteration)
        {
            // Clamps the sum, so an alteration past either bound stops at that bound. For example,
            // if the maximum were 10, potential 8 altered by +5 would give 10.
            PotentialValue = Mathf.Clamp(PotentialValue + alteration, ConstantsAbility.MIN_ABILITY, ConstantsAbility.MAX_ABILITY);
        }
    }
}
