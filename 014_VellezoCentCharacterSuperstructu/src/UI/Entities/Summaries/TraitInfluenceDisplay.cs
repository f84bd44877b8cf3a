/*
 * Shows a trait influence's four components and their total, each formatted with the same
 * ReadableValue option.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Characters.Traits;
using UnityEngine;
using TMPro;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class TraitInfluenceDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtValor;
        [SerializeField] private TMP_Text txtHumanitas;
        [SerializeField] private TMP_Text txtIntegrity;
        [SerializeField] private TMP_Text txtReligion;
        [SerializeField] private TMP_Text txtTotal;

        public void Display(TraitInfluence influence)
        {
            txtValor.SetText(ReadableValue.NumberToString(influence.Valor, true));
            txtHumanitas.SetText(ReadableValue.NumberToString(influence.Humanitas, true));
            txtIntegrity.SetText(ReadableValue.NumberToString(influence.Integrity, true));
            txtReligion.SetText(ReadableValue.NumberToString(influence.Religion, true));
            // The total comes from influence.Total() rather than from the displayed texts, so it
            // shows whatever that method computes.
            txtTotal.SetText(ReadableValue.NumberToString(influence.Total(), true));
        }

        private void OnValidate()
        {
            
        }
    }
}
