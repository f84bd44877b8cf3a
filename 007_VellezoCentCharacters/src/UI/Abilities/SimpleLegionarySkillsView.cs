using Vellezo.Cent.Characters.Skills;
using UnityEngine;
using TMPro;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Component of a view displaying the Skills of a Character, as simplified as possible, with non-variable Skills
    /// </summary>
    public class SimpleLegionarySkillsView : MonoBehaviour
    {
        /// <summary>Text components to display the Skill values</summary>
        [SerializeField] private TMP_Text txtSword = default;
        /// <summary>
        /// Each text is filled as given from TextSkillSet, with no formatting here.
        /// </summary>
        [SerializeField] private TMP_Text txtShield = default;
        [SerializeField] private TMP_Text txtJavelin = default;
        [SerializeField] private TMP_Text txtDiscipline = default;


        /// <summary>
        /// Displays the Character Skills
        /// </summary>
        /// <param name="textSkills"></param>
        public void DisplaySkills(TextSkillSet textSkills)
        {
            // The ShortSword property fills the field named txtSword.
            txtSword.text = textSkills.ShortSword;
            txtShield.text = textSkills.Shield;
            txtJavelin.text = textSkills.Javelin;
            txtDiscipline.text = textSkills.Discipline;
        }


        // -- Editor functions --
        private void OnValidate()
        {
        }
    }
}
