/*
 * One quick-info field that hides its CanvasGroup when the value is zero and otherwise shows the
 * value formatted by ReadableValue.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;

using UnityEngine;

using TMPro;

namespace Vellezo.Cent.Items.UI
{
    public class ItemQuickInfoDatum : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtValue;

        [SerializeField, Tooltip("The CanvasGroup of this datum")]
        private CanvasGroup cgDatum;

        public void SetValue(int value)
        {
            // Zero returns before SetText, so a hidden field keeps its previous text.
            if (value == 0)
            {
                CanvasGroupManipulator.Hide(cgDatum);
                return;
            }
            txtValue.SetText(ReadableValue.NumberToString(value));
            CanvasGroupManipulator.Show(cgDatum);
        }

        private void OnValidate()
        {
        }
    }
}
