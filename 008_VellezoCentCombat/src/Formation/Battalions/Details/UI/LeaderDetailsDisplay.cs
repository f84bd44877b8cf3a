/*
 * Shows a formation leader's awareness, charisma and intellect, each as a base value paired with
 * an effective value through AttributeEffectiveDisplayer. It also shows the leader's troop opinion
 * as a number without a forced plus sign.
 */
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Details.UI
{
    public class LeaderDetailsDisplay : MonoBehaviour
    {

        [SerializeField]
        TMP_Text txtAwareness = default;
        [SerializeField]
        TMP_Text txtCharisma = default;
        [SerializeField]
        TMP_Text txtIntellect = default;
        [SerializeField]
        TMP_Text txtTroopOpinion = default;

        [Space(10)]
        [SerializeField]
        AttributeEffectiveDisplayer displayer = default;

        /// <summary>
        /// Unlike the rear officer display, there is no presence check here, so leader and
        /// leader.Character must be non-null.
        /// </summary>
        public void DisplayLeader(IFormationLeader leader)
        {
            // Attributes
            Characters.Attributes.IAttributeSet attributes = leader.Character.Attributes;
            Characters.Attributes.IAttributeSet effAttributes = leader.Character.EffectiveAttributes;

            // Each text pairs the base value with the effective one, and the displayer decides how
            // the pair is formatted.
            txtAwareness.text = displayer.GetAttributeText(attributes.Awareness, effAttributes.Awareness);
            txtCharisma.text = displayer.GetAttributeText(attributes.Charisma, effAttributes.Charisma);
            txtIntellect.text = displayer.GetAttributeText(attributes.Intellect, effAttributes.Intellect);

            // Current Troop Opinion
            txtTroopOpinion.text = ReadableValue.NumberToString(leader.TroopOpinion, false);
        }
    }
}
