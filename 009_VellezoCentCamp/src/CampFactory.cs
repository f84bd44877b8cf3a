/*
 * A Unity component that builds the camp's turn-processing objects, model, view, controller and
 * end processor from two serialized assets: one shared by every camp phase and one specific to
 * this phase. Many methods take objects made by other methods, which sets an order of
 * construction. The tag interpreter comes before the pay and the appoint blocker, the stability
 * applier and mini-happening register before the entity modification, and the launcher before the
 * random monitor. The turn parts come before the passage and the enforcer, and the model before
 * the controller and the end processor. The caller holds the results and passes them in.
 */
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Pay;
using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Camp.UI;
using UnityEngine;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.PhasesCore;
using Vellezo.Cent.Camp.Training;

namespace Vellezo.Cent.Camp
{
    public class CampFactory : MonoBehaviour
    {
        /// <summary>
        /// Shared asset supplying the accessors, containers and factories that the methods below
        /// read.
        /// </summary>
        [SerializeField, Tooltip("Settings used by all Camp Phases")]
        private CampInitializationSupport initSupport = default;

        /// <summary>
        /// Per-phase asset supplying the turn count, part title and interlude.
        /// </summary>
        [SerializeField, Tooltip("Settings specific to this Camp Phase")]
        private CampPhaseInitialization phaseSpecificSettings = default;

        #region Section Initialization

        /// <summary>
        /// Creates a <see cref="TurnCount"/> with parameters defined in a ScriptableObject
        /// </summary>
        public TurnCount MakeTurnCount()
        {
            // The number of turns comes from the phase-specific asset, so each camp phase can set
            // its own length.
            return new TurnCount(phaseSpecificSettings.Turns);
        }

        public TurnEntityModification MakeTurnEntityModification(MiniHappeningRegister latestMiniHappeningRegister, TurnStabilityApplier stabilityApplier)
        {
            var trainingAccessor = initSupport.TrainingAccessor;
            // Training is driven through both the player's and the troops' training managers,
            // taken from the shared training accessor.
            TrainingCaller trainingCaller = new TrainingCaller(trainingAccessor.GetPlayerAccessor().GetManager(), trainingAccessor.GetTroopAccessor().GetManager());
            var traitInfluenceCalculator = initSupport.TraitInfluenceFactory.MakeCalculator();
            // Resting, healing and stability all work on the same entity accessor from the shared
            // asset.
            TurnRester resting = new TurnRester(initSupport.EntityAccessor);
            TurnHealer healing = new TurnHealer(initSupport.EntityAccessor);
            TurnEntityCountApplier alterAllocation = new TurnEntityCountApplier(initSupport.EntityAccessor.GetCenturyAccessor());
            // Mini-happenings are drawn from the configured sets and recorded in the register
            // passed in, so whoever holds that register can read the latest results.
            ProcessMiniHappenings doMiniHappenings = new ProcessMiniHappenings(initSupport.AvailableMiniHappenings, initSupport.HappeningAccessor, latestMiniHappeningRegister, initSupport.MiniHappeningSettings);
            return new TurnEntityModification(stabilityApplier, resting, healing, alterAllocation, trainingCaller, traitInfluenceCalculator, doMiniHappenings);
        }

        /// <summary>
        /// Creates a <see cref="TurnTagInterpreter"/>
        /// </summary>
        public TurnTagInterpreter MakeTagInterpreter()
        {
            return new TurnTagInterpreter(initSupport.TagContainer);
        }

        public HappeningLauncher MakeHappeningLauncher(HappeningTurn happeningTurn)
        {
            // A new type interpreter is made for each launcher, built over the shared happening
            // type container.
            return new HappeningLauncher(new HappeningTypeInterpreter(initSupport.HappeningTypeContainer), happeningTurn);
        }

        public RandomHappeningSelector MakeRandomHappeningSelector()
        {
            return new RandomHappeningSelector(initSupport.HappeningAccessor);
        }
        
        public RandomHappeningMonitor MakeRandomHappeningMonitor(HappeningLauncher launcher)
        {
            return new RandomHappeningMonitor(launcher, initSupport.HappeningAccessor);
        }

        public MiniHappeningRegister MakeMiniHappeningRegister()
        {
            return new MiniHappeningRegister(initSupport.MiniHappeningTextRepeater);
        }

        /// <summary>
        /// Creates the <see cref="RegularPay"/>
        /// </summary>
        public RegularPay MakeRegularPay(TurnTagInterpreter tagInterpreter)
        {
            return new RegularPay(initSupport.EntityAccessor.GetPlayerAccessor(), tagInterpreter);
        }

        public AppointBlockEnforcer MakeAppointBlockEnforcer(TurnTagInterpreter tagInterpreter)
        {
            return new AppointBlockEnforcer(initSupport.EntityAccessor.GetCenturyAccessor(), tagInterpreter);
        }

        public TurnStabilityApplier MakeStabilityApplier()
        {
            return new TurnStabilityApplier(initSupport.EntityAccessor);
        }

        /// <summary>
        /// Creates the <see cref="TurnPassage"/>
        /// </summary>
        public TurnPassage MakeTurnPassage(TurnCount turnCount, TurnEntityModification turnEntityModification, HappeningTurn happeningTurn, FunTracker funTracker, RegularPay regularPay)
        {
            // The fun tracker passed here can also be given to MakeTradingCampStorage, so turn
            // processing and trading would share one tracker.
            TurnCampModification campTurnModification = new TurnCampModification(happeningTurn, funTracker);

            return new TurnPassage(turnCount, turnEntityModification, campTurnModification, regularPay);
        }
        
        /// <summary>
        /// Creates the <see cref="TurnEnforcer"/>
        /// </summary>
        public TurnEnforcer MakeTurnEnforcer(TurnCount turnCount, AppointBlockEnforcer appointBlocker, HappeningLauncher happeningLauncher, RandomHappeningSelector randomHappeningSelector)
        {
            return new TurnEnforcer(turnCount, appointBlocker, happeningLauncher, randomHappeningSelector);
        }

        /// <summary>
        /// Constructs the item shop storage data
        /// </summary>
        public TradingCampStorage MakeTradingCampStorage(FunTracker funTracker)
        {
            // The shop catalog depends on the player's rank status at the moment this is called; a
            // later rank change does not alter a storage that has already been made.
            return new TradingCampStorage(initSupport.ShopCatalogFactory.MakeCatalog(initSupport.EntityAccessor.GetPlayerAccessor().GetRank().Status), funTracker);
        }

        /// <summary>
        /// Creates the <see cref="CampModel"/>. *It large-joins <see cref="PhasesCoreModel"/>.
        /// </summary>
        public CampModel MakeModel(
            TurnManager turnManager, TradingCampStorage tradingCampData, RandomHappeningMonitor randomHappeningMonitor,
            MiniHappeningRegister latestMiniHappeningRegister
            )
        {
            // The core model gets the part title from the phase-specific asset, and the disband
            // and size-warning objects from the shared asset.
            PhasesCoreModel coreModel = new PhasesCoreModel(initSupport.EntityAccessor, initSupport.DisbandWrapper, initSupport.CenturySizeWarning, phaseSpecificSettings.PartTitle);
            return new CampModel(turnManager, tradingCampData, initSupport.TrainingAccessor, randomHappeningMonitor, latestMiniHappeningRegister, coreModel);

        }

        #endregion

        /// <summary>
        /// Makes a new instance of <see cref="ICampView"/>
        /// </summary>
        public ICampView MakeView()
        {
            // Instantiate clones the configured CampView prefab, which is returned through the
            // ICampView interface.
            return Instantiate(initSupport.MainView);
        }

        /// <summary>
        /// Makes a <see cref="CampController"/>
        /// </summary>
        public CampController MakeController(ICampView view, CampModel model)
        {
            // The controller gets the sub-controllers factory from the shared asset, so every
            // sub-view opened from the camp uses it.
            return new CampController(view, model, initSupport.SubControllersFactory);
        }

        /// <summary>
        /// Creates the <see cref="SectionEndProcessor"/> with parameters defined in a ScriptableObject
        /// </summary>
        public SectionEndProcessor MakeEndProcessor(CampModel model)
        {
            // The interlude that follows the camp comes from the phase-specific asset.
            return new SectionEndProcessor(phaseSpecificSettings.Interlude, model);
        }

        private void OnValidate()
        {
        }
    }
}
