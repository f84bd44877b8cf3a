/*
 * Shows the rear officer's awareness and charisma, each base against effective, plus discipline.
 * When the officer is absent, the whole GameObject is hidden instead.
 */
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Details.UI
{
    public class RearOfficerDetailsDisplay : MonoBehaviour
    {

        [SerializeField]
        TMP_Text txtAwareness = default;
        [SerializeField]
        TMP_Text txtCharisma = default;
        [SerializeField]
        TMP_Text txtDiscipline = default;

        [Space(10)]
        [SerializeField]
        AttributeEffectiveDisplayer displayer = default;

        public void DisplayRearOfficer(IFormationRearOfficer rearOfficer)
        {
            // Only if present
            if (!rearOfficer.IsPresent)
            {
                // The early return leaves the previous texts in place, which is harmless because
                // the object is hidden.
                gameObject.SetActive(false);
                return;
            }

            // Reactivation is required because an earlier call may have hidden this same display.
            gameObject.SetActive(true);

            // Attributes
            txtAwareness.text = displayer.GetAttributeText(rearOfficer.Awareness, rearOfficer.EffectiveAwareness);
            txtCharisma.text = displayer.GetAttributeText(rearOfficer.Charisma, rearOfficer.EffectiveCharisma);

            // Discipline
            txtDiscipline.text = ReadableValue.NumberToString(rearOfficer.Discipline, false);
        }
    }
}
