/*
 * Fills an item details panel by setting the name, then creating one DetailRowGroup per data group
 * inside the container, in the order the groups were added.
 */
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Common.UnityExtentions;


using TMPro;

using UnityEngine;

namespace Vellezo.Cent.Items.UI
{
    public class ItemDetailsDisplay : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtName;

        [Space]
        [SerializeField] private ContainerTransform detailsContainer;
        [SerializeField] private DetailRowGroup groupPrefab;

        public void Publish(ItemTextInfo details)
        {
            txtName.SetText(details.Name);

            // Groups are appended to the container, and nothing here removes earlier ones.
            foreach (ItemDataGroup data in details.DataGroups)
            {
                DetailRowGroup infoGroup = Instantiate(groupPrefab, detailsContainer.Transform);
                infoGroup.Publish(data);
            }
        }

        private void OnValidate()
        {
        }
    }
}
