/*
 * Inspector asset grouping candidate promotion requirements with a cap on how many status steps a
 * promotion from the group may jump. Both are exposed read-only, and the array is exposed directly
 * as a read-only collection.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    [CreateAssetMenu(fileName = "Promotion Group", menuName = "Cent/Characters/Promotion/Group")]
    public class PromotionGroup : ScriptableObject
    {
        [SerializeField, Tooltip("Max increase of rank allowed by this promotion group. " +
            "For example, if the value is 1, a character can only be promoted to 1 rank higher than their current " +
            "rank when this PromotionGroup is used.")]
        private int maxJump;
        [SerializeField] private PromotionRequirement[] possiblePromotions;

        public IReadOnlyCollection<PromotionRequirement> PossiblePromotions => possiblePromotions;
        public int MaxJump => maxJump;

        private void OnValidate()
        {
        }
    }
}
