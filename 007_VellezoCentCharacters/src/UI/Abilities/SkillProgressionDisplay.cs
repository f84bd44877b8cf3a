using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Component of a view displaying the progression of a Character Skill
    /// </summary>
    public class SkillProgressionDisplay : MonoBehaviour
    {
        //text showing skill name
        [SerializeField] private TMP_Text txtName = default;

        //text showing the current skill level
        [SerializeField] private TMP_Text txtCurrent = default;
        
        //text showing the skill potential
        [SerializeField] private TMP_Text txtPotential = default;


        //display of the progression towards getting a new level
        [SerializeField] private AbilityProgressionSlider abilityProgression = default;


        /// <summary>
        /// Sets the Skill displayed name
        /// </summary>
        /// <param name="name"></param>
        public void SetSkillName(string name)
        {
            // The name is set separately from the values, so a row can be labeled once and
            // refreshed later.
            txtName.SetText(name);
        }

        /// <summary>
        /// Displays the current state of a certain Skill
        /// </summary>
        /// <param name="skill">The skill whose state will be displayed</param>
        public void DisplaySkill(ILevelableSkill skill)
        {
            // The current level and the potential are shown side by side, and the slider shows
            // progress toward the next level.
            txtCurrent.SetText(ReadableValue.NumberToString(skill.GetLevel(), false));
            txtPotential.SetText(ReadableValue.NumberToString(skill.PotentialValue, false));
            // The skill itself is passed as the levelable whose XP drives the slider.
            abilityProgression.DisplayProgression(skill);
        }

        
        private void OnValidate()
        {
        }
    }
}
