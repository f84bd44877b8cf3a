/*
 * One outcome tier: the score it needs, the impetus change and formation damage it causes, and a
 * localizable description. A new localized lookup runs each time ResultDescription is read.
 */
using Vellezo.Cent.Localization;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    [Serializable]
    public class PerformanceResultConsequence
    {
        [SerializeField] private LocalizableText resultDescription;
        /// <summary>
        /// Compared as a lower bound for positive tiers and as an upper bound (reached going down)
        /// for negative tiers.
        /// </summary>
        [SerializeField] private int scoreRequirement;
        [SerializeField] private int impetusVariation;
        [SerializeField] private int formationDamageInflicted;

        public string ResultDescription => resultDescription.GetLocalizedText();

        public int ScoreRequirement => scoreRequirement;

        public int ImpetusVariation => impetusVariation;

        public int FormationDamageInflicted => formationDamageInflicted;
    }
}
