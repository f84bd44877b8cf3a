using Vellezo.Cent.CharacterSuperstructure.Foraging;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Foraging
{
    /* Binds the description of the element to be displayed to the component implementing this script. */
    public abstract class ForagingSelectionDescriptionBinder : MonoBehaviour
    {
        /// <summary>
        /// Implementations decide where the element's name and descriptions are shown. Each
        /// selection toggle calls this once during its Init.
        /// </summary>
        public abstract void BindDescription(IForagingSelectionElem element);
    }
}
