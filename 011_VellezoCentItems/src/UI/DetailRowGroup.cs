/*
 * UI group that shows one item data group: it sets or hides the title, then instantiates one row
 * prefab per datum under its own transform.
 */
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Common.UI;


using TMPro;

using UnityEngine;

namespace Vellezo.Cent.Items.UI
{
    public class DetailRowGroup : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtGroupName;

        [SerializeField, Tooltip("Prefab that represents a row of this group")]
        private TextPair rowPrefab;

        public void Publish(ItemDataGroup dataGroup)
        {
            // A blank title hides the label instead of showing empty text; nothing here
            // reactivates the label, so a reused group keeps it hidden.
            if (string.IsNullOrWhiteSpace(dataGroup.Title))
            {
                txtGroupName.gameObject.SetActive(false);
            }
            else
            {
                txtGroupName.SetText(dataGroup.Title);
            }
            foreach (ItemDatum datum in dataGroup.Data)
            {
                TextPair row = Instantiate(rowPrefab, transform);
                row.SetContent(datum.Name, datum.Value);
            }
        }
        private void OnValidate()
        {
        }
    }
}
