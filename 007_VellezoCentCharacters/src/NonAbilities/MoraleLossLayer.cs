/*
 * One entry of the morale-loss table: a health fraction threshold and the impetus lost when health
 * falls below it.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    [Serializable]
    public class MoraleLossLayer
    {
        [SerializeField]
        float healthPercentage;

        [SerializeField]
        int impetusLoss;

        public float HealthPercentage => healthPercentage;
        public int ImpetusLoss => impetusLoss;
    }
}
