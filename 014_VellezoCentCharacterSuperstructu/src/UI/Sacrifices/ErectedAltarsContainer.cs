/*
 * Builds one ErectedAltarDisplay child per past altar and fills it with the names of that altar's
 * deities, resolved from ids through the DeityNameRetriever. A notice object is shown only when
 * the collection is empty.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices
{
    /// <summary>
    ///    Container for multiple <see cref="ErectedAltarDisplay"/>.
    /// </summary>
    public class ErectedAltarsContainer : MonoBehaviour
    {
        [SerializeField]
        private DeityNameRetriever deityNameRetriever;
        [SerializeField]
        [Tooltip("Prefab of the object used to represent a previously built altar")]
        private ErectedAltarDisplay altarDisplayPrefab;
        [SerializeField]
        private TMP_Text noAltarsNotice;

        /// <summary>
        ///     Displays the provided built altar on the uI.
        /// </summary>
        /// <param name="altars">The altars to be displayed.</param>
        public void DisplayAltars(IReadOnlyCollection<ErectedAltar> altars)
        {
            // For an empty collection the notice is activated and the loop below adds nothing.
            // With two altars of three deities each, the notice is hidden and two displays with
            // three name labels apiece are created.
            this.noAltarsNotice.gameObject.SetActive(altars.Count == 0);

            foreach (ErectedAltar singleAltar in altars)
            {
                ErectedAltarDisplay newDisplay = Instantiate(altarDisplayPrefab, transform);
                foreach (string deityId in singleAltar.DeityIds)
                {
                    string name = this.deityNameRetriever.GetDeityName(deityId);
                    newDisplay.AddDeity(name);
                }
            }
        }

        private void OnValidate()
        {

        }
    }
}
