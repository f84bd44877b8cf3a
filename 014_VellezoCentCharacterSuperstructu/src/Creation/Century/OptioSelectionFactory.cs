/*
 * Unity component that wires an OptioSelectionController from serialized parts: the view, the
 * candidate data array, and a name picker and player name comparer built on each call. The picker
 * draws from the player accessor and the praenomen and nomen lists. The comparer is configured
 * with NomenPlayerLetters from the creation constants, and the controller uses both when naming
 * candidates.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    using UnityEngine;

    using Vellezo.Cent.Characters.Attributes;
    using Vellezo.Cent.Characters.Skills;
    using Vellezo.Cent.Localization.Names;
    using Vellezo.Cent.CharacterSuperstructure.Entities;
    using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century;
    using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

    public class OptioSelectionFactory : MonoBehaviour
    {
        [Header("View")]
        [SerializeField]    private OptioSelectionView view;
        [Header("data")]
        [SerializeField]    private OptioCandidateData[] candidatesInitData;
        [SerializeField]    private LegionaryCreationConstants legionaryCreationConstants;
        [Header("Accessors")]
        [SerializeField]    private EntityAccessor entityAccessor;
        [SerializeField]    private NameListAccessor accessorPraenomina;
        [SerializeField]    private NameListAccessor accessorNomina;

        public OptioSelectionController MakeOptioSelectionController(CenturyCreationSelection creationData)
        {
            LegionaryNamePicker optioNamePicker = new LegionaryNamePicker(
                this.entityAccessor.GetPlayerAccessor(),
                this.accessorPraenomina,
                this.accessorNomina);
            PlayerNameComparer playerNameComparer = new PlayerNameComparer(this.legionaryCreationConstants.NomenPlayerLetters);

            // Each call builds a new controller, which immediately names and shows every candidate
            // in the view.
            return new OptioSelectionController(this.view, creationData, this.candidatesInitData, optioNamePicker, playerNameComparer);
        }

        private void OnValidate()
        {
        }
    }
}
