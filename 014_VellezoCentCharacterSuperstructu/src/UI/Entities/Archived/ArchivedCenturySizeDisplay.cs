/*
 * Writes a century's remaining men, casualties and reinforcements into three text fields as
 * readable numbers.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedCenturySizeDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtRemaining;
        [SerializeField]
        private TMP_Text txtCasualties;
        [SerializeField]
        private TMP_Text txtReinforcements;

        public void SetSize(CenturySizePlain size)
        {
            // Casualties come from KoCount. Each value is formatted by
            // ReadableValue.NumberToString, and every call overwrites all three texts.
            txtRemaining.SetText(ReadableValue.NumberToString(size.RemainingMen));
            txtCasualties.SetText(ReadableValue.NumberToString(size.KoCount));
            txtReinforcements.SetText(ReadableValue.NumberToString(size.Reinforcements));
        }

        void OnValidate()
        {
        }
    }
}
