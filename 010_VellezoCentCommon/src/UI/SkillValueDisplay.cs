using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Contains two <see cref="TextPair"/>s: one currently achieved numeric value, one potential
    /// </summary>
    public class SkillValueDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtSkillName;
        [SerializeField] private TextPair currentValueContainer;
        [SerializeField] private TextPair potentialValueContainer;

        /// <summary>
        /// The new skill name to display in this object
        /// </summary>
        /// <param name="skillName">The new skill name</param>
        public void SetSkillName(string skillName)
        {
            txtSkillName.text = skillName;
        }

        /// <summary>
        /// Modifies the currently achieved aspect of this display to
        /// adjust to the new values
        /// </summary>
        /// <param name="currentName">New name to show in this object</param>
        /// <param name="current">New value to show in this object</param>
        public void SetCurrent(string currentName, int current)
        {
            // Name and value are passed together to the pair, which lays them out.
            currentValueContainer.SetContent(currentName, current);
        }

        /// <summary>
        /// Modifies the potential aspect of this display to
        /// adjust to the new values
        /// </summary>
        /// <param name="potentialName">New name to show in this object</param>
        /// <param name="potential">New value to show in this object</param>
        public void SetPotential(string potentialName, int potential)
        {
            // Kept separate from the current value so each can update on its own.
            potentialValueContainer.SetContent(potentialName, potential);
        }

        private void OnValidate()
        {
        }
    }
}
