/*
 * Unity component that holds the backstory data asset and the views assigned in the inspector, and
 * builds the backstory objects from them. Both controllers receive the same data asset, plus the
 * creation data and formatter the caller supplies. The selection container starts from the data's
 * Empty backstory with a new career that has no ranks.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class BackstorySelectionFactory : MonoBehaviour
    {
        [SerializeField]
        private BackstoryData initData;
        [SerializeField]
        private BackstorySelectionView backstoryView;
        [SerializeField]
        private PreviousCareerView previousCareerView;


        /// <summary>
        /// Each call returns a new container whose default backstory, and initial choice, is
        /// initData.Empty.
        /// </summary>
        public SelectedBackstory CreateSelectedBackstoryContainer()
        {
            SelectedBackstory selectedBackstory = new SelectedBackstory(initData.Empty, new PreviousCareer());
            return selectedBackstory;
        }

        public BackstorySelectionController CreateBackstoryController(
            IPlayerCreationSelection creationData,
            AbilitiesFormatter formatter)
        {
            BackstorySelectionController controller = new BackstorySelectionController(
                backstoryView, creationData, initData, formatter);
            return controller;
        }

        public PreviousCareerController CreatePreviousCareerController(
            IPlayerCreationSelection creationData,
            AbilitiesFormatter formatter)
        {
            PreviousCareerController controller = new PreviousCareerController(
                previousCareerView, creationData, initData, formatter);
            return controller;
        }

        void OnValidate()
        {
        }
    }
}
