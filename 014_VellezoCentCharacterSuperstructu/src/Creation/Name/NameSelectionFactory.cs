/*
 * Unity component that keeps a NameSelectionView assigned in the inspector and pairs it with the
 * creation data given by the caller to build each NameSelectionController.
 */
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Name;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Name
{
    /// <summary>
    /// Creates <see cref="NameSelectionController"/>s.
    /// </summary>
    public class NameSelectionFactory : MonoBehaviour
    {
        /// <summary>
        /// The controller's constructor reads this view's navigator and subscribes to its change
        /// events at once, so the field has to be assigned before a controller is requested.
        /// </summary>
        [SerializeField]
        private NameSelectionView view = null;

        /// <summary>
        /// Creates a <see cref="NameSelectionController"/>.
        /// </summary>
        public NameSelectionController CreateNameSelectionController(IPlayerCreationSelection creationData)
        {
            // A new controller is built on every call, and each one subscribes to the same
            // serialized view.
            return new NameSelectionController(view, creationData);
        }

        private void OnValidate()
        {
        }
    }
}
