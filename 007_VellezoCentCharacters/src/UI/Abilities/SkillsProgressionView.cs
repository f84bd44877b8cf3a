using Vellezo.Cent.Characters.Skills;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Component of a character progression display
    /// </summary>
    public class SkillsProgressionView : MonoBehaviour
    {
        /// <summary>Prefab of Skill progression display</summary>
        [SerializeField] private SkillProgressionDisplay skillProgressionPrefab = default;

        /// <summary>Container where Skill progression displays will be instantiated</summary>
        [SerializeField, Tooltip("The container of the Skills displayed")] 
        private Transform container = default;


        /// <summary>
        /// Skill names come from this retriever asset, not from the skill objects.
        /// </summary>
        [Space]
        [SerializeField] private SkillNameRetriever nameRetriever = default;


        /// <summary>
        /// Displays the progression of the given Character Skillss
        /// </summary>
        /// <param name="skills"></param>
        public void DisplaySkills (ISkillSetLevelable skills) 
        {
            // Rows appear in call order under the container: sword, shield, javelin, discipline.
            DisplaySkill(nameRetriever.GetSword(), skills.LevelableShortSword);
            DisplaySkill(nameRetriever.GetShield(), skills.LevelableShield);
            DisplaySkill(nameRetriever.GetJavelin(), skills.LevelableJavelin);
            DisplaySkill(nameRetriever.GetDiscipline(), skills.LevelableDiscipline);
        }

        /// <summary>
        /// Displays the progression of the given Character decurion/centurion type Skillss
        /// </summary>
        /// <param name="centurySkills"></param>
        public void DisplayCenturySkills (ICenturySkillSetLevelable centurySkills) 
        {
            // A separate method so that century skills are added only for characters that have
            // them, appended after any legionary rows.
            DisplaySkill(nameRetriever.GetArtillery(), centurySkills.LevelableArtillery);
            DisplaySkill(nameRetriever.GetEngineering(), centurySkills.LevelableEngineering);
        }

        private void DisplaySkill(string skillName, ILevelableSkill skill)
        {
            // Each call adds a new row under the container without removing earlier ones.
            SkillProgressionDisplay instance = Instantiate(skillProgressionPrefab, container);
            instance.SetSkillName(skillName);
            instance.DisplaySkill(skill);
        }


        // -- Editor part --

        private void OnValidate()
        {
        }
    }
}
