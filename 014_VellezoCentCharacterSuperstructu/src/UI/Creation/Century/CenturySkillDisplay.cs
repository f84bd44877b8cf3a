/*
 * Shows one skill row: the skill name and its initial and potential values go to a
 * SkillValueDisplay, each value labelled with a localized caption, and the initial-level
 * description is stored in a TextMemo.
 */
using UnityEngine;

using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century
{
    public class CenturySkillDisplay : MonoBehaviour
    {
        [SerializeField]
        private SkillValueDisplay skillValueContainer;
        [Space(10)]
        [SerializeField]
        [Tooltip("Name displayed on the initial value of the skill")]
        private LocalizableText initialName;
        [SerializeField]
        [Tooltip("Name displayed on the potential value of the skill")]
        private LocalizableText potentialName;
        [Space(10)]
        [SerializeField]
        private TextMemo memoInitialLevelDescription;

        /// <summary>
        /// Each caption is localized again on every call, so a language change shows up in the rows
        /// filled after it.
        /// </summary>
        public void SetSkillValues(string skillName, int initial, int potential)
        {
            skillValueContainer.SetSkillName(skillName);
            skillValueContainer.SetCurrent(initialName.GetLocalizedText(), initial);
            skillValueContainer.SetPotential(potentialName.GetLocalizedText(), potential);
        }
        public void SetDescription(string initialLevelDescription)
        {
            // The description goes only into the memo, not into the visible row, where other
            // components such as a tooltip strategy can read it.
            memoInitialLevelDescription.Text = initialLevelDescription;
        }

        private void OnValidate()
        {

        }
    }
}
