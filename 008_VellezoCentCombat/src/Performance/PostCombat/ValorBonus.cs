/*
 * Serializable pairing of a threshold and a bonus, editable in the inspector and used in the skill
 * and equipment bonus lists of ValorCombatConfiguration.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    [Serializable]
    public class ValorBonus
    {
        [SerializeField, Tooltip("Valor bonus for this equipment value threshold")]
        private int bonus;

        [SerializeField, Tooltip("Minimum value of a stat or other metric for this bonus to trigger (for example a skill value or equipment value")]
        private int valueThreshold;

        public int Bonus => bonus;
        public int ValueThreshold => valueThreshold;
    }
}
