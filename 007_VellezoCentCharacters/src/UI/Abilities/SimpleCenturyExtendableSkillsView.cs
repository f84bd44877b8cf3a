using Vellezo.Cent.Characters.Skills;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Shows the legionary skills through a sub-view and adds the artillery and engineering rows,
    /// which appear only in the two-argument overload.
    /// </summary>
    public class SimpleCenturyExtendableSkillsView : MonoBehaviour
    {
        [SerializeField, Tooltip("The part of the view containing the typical legionary Skills")] 
        private SimpleLegionarySkillsView legionaryTypeSkillSubView = default;

        [Space]
        [SerializeField] private TMP_Text txtArtilleryValue = default;
        [SerializeField] private TMP_Text txtEngineeringValue = default;
        [SerializeField] private TMP_Text txtArtilleryTitle = default;
        [SerializeField] private TMP_Text txtEngineeringTitle = default;


        /// <summary>
        /// Displays the Character Skills, not considering the Decurion & Centurion Skills
        /// </summary>
        /// <param name="legionarySkills"></param>
        public void DisplaySkills(TextSkillSet legionarySkills)
        {
            // Century rows are hidden rather than cleared, so their old values stay in the hidden
            // texts.
            RefreshTextSkills(legionarySkills);
            DisplayCenturySkillText(false);
        }

        /// <summary>
        /// Displays the Character Skills, including (if applicable) the Decurion & Centurion Skills
        /// </summary>
        /// <param name="legionarySkills"></param>
        /// <param name="centurySkills"></param>
        public void DisplaySkills(TextSkillSet legionarySkills, TextCenturySkillSet centurySkills)
        {
            // Fills the legionary skills before showing the century rows, so everything is filled
            // when it becomes visible.
            legionaryTypeSkillSubView.DisplaySkills(legionarySkills);
            RefreshTextCenturySkills(centurySkills);
            DisplayCenturySkillText(true);
        }

        /// <summary>
        /// Replaces the already-displayed Skills in the view with the one given, assuming all the legionary skills are to be displayed
        /// </summary>
        /// <param name="legionarySkills"></param>
        public void RefreshTextSkills(TextSkillSet legionarySkills)
        {
            // Refreshes values only and leaves the visibility of the century rows unchanged.
            legionaryTypeSkillSubView.DisplaySkills(legionarySkills);            
        }

        /// <summary>
        /// Replaces the already-displayed Decurion & Centurion Skills in the view with the one given
        /// </summary>
        /// <param name="centurySkills"></param>
        public void RefreshTextCenturySkills(TextCenturySkillSet centurySkills)
        {
            // Only the values are updated; calling this while the rows are hidden changes nothing
            // visible.
            txtArtilleryValue.SetText(centurySkills.Artillery);
            txtEngineeringValue.SetText(centurySkills.Engineering);
        }

        private void DisplayCenturySkillText(bool display)
        {
            // The titles and values are toggled together, so no title can show without its value.
            txtArtilleryTitle.gameObject.SetActive(display);
            txtArtilleryValue.gameObject.SetActive(display);

            txtEngineeringTitle.gameObject.SetActive(display);
            txtEngineeringValue.gameObject.SetActive(display);
        }


        // -- Editor funcs --
        private void OnValidate()
        {
        }
    }
}
