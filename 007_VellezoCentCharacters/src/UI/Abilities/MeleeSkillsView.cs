using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Component of a view displaying the Character Melee Skills
    /// </summary>
    /// <remarks>
    /// Non-Levelable attributes, as deduced by the equipment, so only the value is displayed
    /// </remarks>
    public class MeleeSkillsView : MonoBehaviour
    {
        //texts displaying the melee skill values
        [SerializeField] private TMP_Text txtWeaponSkill = default;
        /// <summary>
        /// These values derive from the equipment and are not levelable, so only numbers are shown.
        /// </summary>
        [SerializeField] private TMP_Text txtDefense = default;
        [SerializeField] private TMP_Text txtDiscipline = default;


        public void DisplaySkills(MeleeSkillSetByEq meleeSkills)
        {
            // False formats these as plain values, in the same way as the other unsigned numbers
            // in these views.
            txtWeaponSkill.text = ReadableValue.NumberToString(meleeSkills.WeaponSkill, false);
            txtDefense.text = ReadableValue.NumberToString(meleeSkills.Defense, false);
            txtDiscipline.text = ReadableValue.NumberToString(meleeSkills.Discipline, false);
        }


        // -- Editor funcs --

        private void OnValidate()
        {
        }
    }
}
