/*
 * Scene component that turns its serialized feature catalogue and view into a selection container
 * and a controller. The container's cap comes from the catalogue's MaxSelectedFeatures. Each
 * CreateController call builds a new controller whose constructor adds list rows to the same view
 * and subscribes to its events.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Features;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    public class BonusFeaturesSelectionFactory : MonoBehaviour
    {

        [SerializeField]
        private BonusFeaturesData initData;
        [SerializeField] private BonusFeaturesSelectionView view;

        public SelectedFeatureContainer CreateSelectedFeaturesContainer()
        {
            return new SelectedFeatureContainer(initData.MaxSelectedFeatures);
        }

        public BonusFeaturesSelectionController CreateController(IPlayerCreationSelection creationData, AbilitiesFormatter formatter)
        {
            var controller = new BonusFeaturesSelectionController(view, creationData, initData, formatter);
            return controller;
        }


        private void OnValidate()
        {
        }
    }
}
