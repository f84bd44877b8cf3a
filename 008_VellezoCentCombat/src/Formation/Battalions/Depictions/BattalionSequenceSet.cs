/*
 * Groups the sprite sequences that depict what a battalion suffers in combat: one for a pressed
 * Advantage in melee and one for each Opening Hail outcome. It is an inspector-authored asset read
 * through getters.
 */
using UnityEngine;
using Vellezo.Cent.Common.UnityExtentions;

namespace Vellezo.Cent.Combat.Formation.Battalions.Depictions
{
    public class BattalionSequenceSet : ScriptableObject
    {

        [Header("Engagement")]
        [SerializeField]
        [Tooltip("Used to depict a successful pressed Advantage suffered by a Battalion")]
        SpriteSequence meleeShock = default;

        /// <summary>
        /// There is one sequence per Opening Hail result (full hit, reduced hit and miss), so a
        /// caller must choose among them by outcome.
        /// </summary>
        [Header("Opening Hail")]
        [SerializeField]
        [Tooltip("Used to depict a full hit suffered by a Battalion during an Opening Hail")]
        SpriteSequence openingHailFullHit = default;
        [SerializeField]
        [Tooltip("Used to depict a reduced suffered by a Battalion during an Opening Hail")]
        SpriteSequence openingHailReducedHit = default;
        [SerializeField]
        [Tooltip("Used to depict that a Battalion was missed by the opponent's Opening Hail")]
        SpriteSequence openingHailMiss = default;

        public SpriteSequence MeleeShock => meleeShock;

        public SpriteSequence OpeningHailFullHit => openingHailFullHit;
        public SpriteSequence OpeningHailReducedHit => openingHailReducedHit;
        public SpriteSequence OpeningHailMiss => openingHailMiss;

    }
}
