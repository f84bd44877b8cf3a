/*
 * Writes a BuildingStatSet into seven text fields. The five numeric stats go through
 * NumberToString, and the morale and fatigue tiers are copied as ready-made descriptions.
 */
using Vellezo.Cent.CharacterSuperstructure.Building;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Building
{
    public class BuildingStatsDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtEngineering;
        [SerializeField] private TMP_Text txtDiscipline;
        [SerializeField] private TMP_Text txtIntellect;
        [SerializeField] private TMP_Text txtEndurance;
        [SerializeField] private TMP_Text txtStrength;
        [SerializeField] private TMP_Text txtMoraleTier;
        [SerializeField] private TMP_Text txtFatigueTier;

        /// <summary>
        /// Every field is overwritten on each call and nothing is kept between calls, so the caller
        /// must pass a complete set each time.
        /// </summary>
        public void DisplayStats(BuildingStatSet stats)
        {
            txtEngineering.SetText(stats.Engineering.NumberToString());
            txtDiscipline.SetText(stats.Discipline.NumberToString());
            txtIntellect.SetText(stats.Intellect.NumberToString());
            txtStrength.SetText(stats.Strength.NumberToString());
            txtEndurance.SetText(stats.Endurance.NumberToString());
            txtMoraleTier.SetText(stats.MoraleDescription);
            txtFatigueTier.SetText(stats.FatigueDescription);
        }

        private void OnValidate()
        {
        }
    }
}
