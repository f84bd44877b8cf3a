/*
 * A ScriptableObject asset that holds the references every camp phase shares: the main view
 * prefab, training and entity accessors, turn tag and happening type containers, and factories for
 * trait influence, the shop catalog and sub-controllers. It also holds the mini-happening
 * configuration and century-size helpers. The fields are assigned in the Unity inspector and
 * exposed only through read-only properties, which CampFactory reads while building the camp. Any
 * field left unassigned stays null, and the failure surfaces only when the factory uses it.
 */
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Trading.Shop;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Camp.UI;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Camp
{
    public class CampInitializationSupport : ScriptableObject
    {
        /// <summary>
        /// Prefab cloned by CampFactory.MakeView for each camp.
        /// </summary>
        [SerializeField]
        private CampView mainView = default;

        #region Entity Handling

        #region Character Training

        [Space]
        [SerializeField]
        private TrainingAccessor trainingAccessor = default(TrainingAccessor);

        #endregion

        /// <summary>
        /// Shared entity access for the player, the century and the stat-changing turn steps.
        /// </summary>
        [SerializeField]
        private EntityAccessor entityAccessor = default;

        #endregion

        #region Turn Processing

        [Space]
        [SerializeField]
        private TurnTagContainer tagContainer = default;

        [SerializeField]
        private HappeningTypeContainer happeningTypeContainer = default;
        
        #endregion

        #region Influence

        [Space]
        [SerializeField]
        private TraitInfluenceFactory traitInfluenceFactory = default;

        #endregion

        [SerializeField, Tooltip("Creates the items available in the Shop")]
        private ShopCatalogFactory shopCatalogFactory = default;

        #region Controller Support

        [Space]
        [SerializeField]
        private CampSubControllersFactory subControllersFactory = default;

        #endregion

        #region Happenings

        [Space]
        [SerializeField]
        private HappeningAccessor happeningAccessor = default;
        
        [Header("Mini-happenings")]
        [SerializeField]
        private MiniHappeningConfiguration miniHappeningSettings = default;
        
        [SerializeField]
        private MiniHappeningSets availableMiniHappenings = default;
        
        [SerializeField, Tooltip("Repeats the text output of MiniHappenings so that listeners can receive it")]
        private TextRepeater miniHappeningTextRepeater = default;


        #endregion

        #region Century Size related

        [Header("Century Size related")]
        [SerializeField]
        private DisbandWrapper disbandWrapper = default;

        [SerializeField]
        private CenturySizeWarning centurySizeWarning = default;

        #endregion

        /// <summary>
        /// Getters only, so consumers can read these references but cannot reassign them.
        /// </summary>
        public CampView MainView { get => mainView; }
        public TrainingAccessor TrainingAccessor { get => trainingAccessor; }
        public EntityAccessor EntityAccessor { get => entityAccessor; }
        public TurnTagContainer TagContainer { get => tagContainer; }
        public HappeningTypeContainer HappeningTypeContainer { get => happeningTypeContainer; }
        public TraitInfluenceFactory TraitInfluenceFactory { get => traitInfluenceFactory; }
        public ShopCatalogFactory ShopCatalogFactory { get => shopCatalogFactory; }
        public CampSubControllersFactory SubControllersFactory { get => subControllersFactory; }
        public HappeningAccessor HappeningAccessor { get => happeningAccessor; }
        public MiniHappeningConfiguration MiniHappeningSettings { get => miniHappeningSettings; }
        public MiniHappeningSets AvailableMiniHappenings { get => availableMiniHappenings; }
        public TextRepeater MiniHappeningTextRepeater { get => miniHappeningTextRepeater; }
        public DisbandWrapper DisbandWrapper { get => disbandWrapper; }
        public CenturySizeWarning CenturySizeWarning { get => centurySizeWarning; }

        private void OnValidate()
        {
        }
    }
}
