/*
 * Serializable pair of a rounds-passed count and the defense bonus it grants. The defended tracker
 * matches an entry only when its count is exactly equal.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    [Serializable]
    public class BodyPartDefendedBonus
    {
        [SerializeField] private int maxRoundsPassed;
        [SerializeField] private int defenseBonus;

        public int MaxRoundsPassed => maxRoundsPassed;

        public int DefenseBonus => defenseBonus;

    }
}
