/*
 * Asset gathering the valor settings: skill and equipment threshold bonuses, the attribute
 * settings asset, and a percentage applied per slope point, all exposed read-only through
 * IValorCombatConfiguration.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class ValorCombatConfiguration : ScriptableObject, IValorCombatConfiguration
    {
        [SerializeField]
        private List<ValorBonus> skillBonuses;

        [SerializeField]
        private ValorAttributeConfiguration attributeSettings;

        [SerializeField]
        private List<ValorBonus> equipmentBonuses;

        [SerializeField, Tooltip("For each point of Unfavorable Ground" +
            " against the Player, the Valor gained is increased by" +
            " this percentage. If the opponent has Unfavorable Ground," +
            " the Valor is instead reduced in the same" +
            " way.")]
        private int percentageBySlope;

        /// <summary>
        /// The lists are handed out as IReadOnlyCollection, so interface consumers get no add or
        /// remove API; the list objects themselves are returned, not copies.
        /// </summary>
        public IReadOnlyCollection<ValorBonus> SkillBonuses => skillBonuses;
        public IValorAttributeConfiguration AttributeSettings => attributeSettings;
        public IReadOnlyCollection<ValorBonus> EquipmentBonuses => equipmentBonuses;
        public int PercentageBySlope => percentageBySlope;

        private void OnValidate()
        {

        }
    }
}
