/*
 * Turns one body part's armor summary into a UI row. PublishArmorSummary passes the summary to the
 * serialized stringifier and copies the four strings it returns into the four text fields.
 * SetBackground is a separate call that only swaps the row's sprite. OnValidate, which Unity runs
 * in the editor when the component loads or an Inspector value changes, calls ThrowExceptionIfNull
 * on every serialized reference, so each one must be assigned.
 */
using Vellezo.Cent.Characters.Anatomy;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Characters.UI.Inventory
{
    public class ArmorBodyPartRecord : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtBpName;
        
        [SerializeField] private TMP_Text txtBypassDifficulty;
        
        [SerializeField] private TMP_Text txtDamageProtection;
        
        [SerializeField] private TMP_Text txtAntiArmorResistance;
        
        [SerializeField] private Image imgBackground;
        
        [SerializeField] private BodyPartArmorSummaryStringifier stringifier;

        public void PublishArmorSummary(BodyPartArmorSummary bpArmorSummary)
        {
            // All formatting comes from the stringifier; this method only routes its four fields
            // to the matching labels.
            var representation = stringifier.Stringify(bpArmorSummary);
            
            txtBpName.SetText(representation.BpName);
            txtBypassDifficulty.SetText(representation.BypassDifficulty);
            txtDamageProtection.SetText(representation.DamageProtection);
            txtAntiArmorResistance.SetText(representation.AntiArmorResistance);
        }

        public void SetBackground(Sprite background)
        {
            imgBackground.sprite = background;
        }

        private void OnValidate()
        {
            txtBpName.ThrowExceptionIfNull();
            txtBypassDifficulty.ThrowExceptionIfNull();
            txtDamageProtection.ThrowExceptionIfNull();
            txtAntiArmorResistance.ThrowExceptionIfNull();
            
            imgBackground.ThrowExceptionIfNull();

            stringifier.ThrowExceptionIfNull();
        }
    }
}
