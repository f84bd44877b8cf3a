/*
 * Coordinates saving and loading the whole game. Save takes a snapshot from each area's
 * persistence handler and the id sequence, bundles it with the build version and the current
 * secondary scene into a SavedGame, and hands it to the serializer. Load runs as a coroutine. It
 * broadcasts abandonment so Clear resets the running game, reads and trims the save, and feeds the
 * handlers in stages while advancing the loading screen. It then reopens the saved scene and loads
 * camp, operation and battle data only once that scene's callback runs.
 */
using Vellezo.Cent.Camp;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Persistence;
using Vellezo.Cent.Camp.Persistence.Happenings;
using Vellezo.Cent.Camp.Persistence.Training;
using Vellezo.Cent.Characters.Ids;
using Vellezo.Cent.Combat.Formation.Persistence;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Ids;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation;
using Vellezo.Cent.Common.Persistence.Serialization;
using Vellezo.Cent.GlobalVars.Persistence;
using Vellezo.Cent.Operation.Persistence;
using Vellezo.Cent.Persistence.Cleanup;
using Vellezo.Cent.Persistence.VersionComparison;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Vellezo.Cent.UI.Persistence;

namespace Vellezo.Cent.Persistence
{
    public class GamePersistence : MonoBehaviour
    {
        [SerializeField]
        private LoadingSignaller loadingSignaller;

        [SerializeField]
        private PersistenceInvoker invoker;

        [SerializeField]
        [Tooltip("The broadcaster used to signal that the current game has been abandoned")]
        private SignalBroadcaster gameAbandonedBroadcaster;

        [SerializeField]
        private GameSerializer<SavedGame> gameSerializer;

        [Header("Scene Loading")]
        [SerializeField]
        private SceneRequestChannel sceneRequestChannel;

        [Header("Persistence Handlers")]
        [SerializeField]
        private PlayerPersistenceHandler playerPersistenceHandler;

        [SerializeField]
        private CenturyPersistenceHandler centuryPersistenceHandler;

        [Space]
        [SerializeField]
        private HappeningPersistenceHandler happeningPersistenceHandler;
        
        [Space]
        [SerializeField]
        private GlobalVarsPersistenceHandler globalVarsPersistenceHandler;

        [Space]
        [SerializeField]
        private TrainingPersistenceHandler trainingPersistenceHandler;
        
        [Space]
        [SerializeField]
        private CampPersistenceHandler campPersistenceHandler;
        
        [SerializeField]
        private OperationPersistenceHandler operationPersistenceHandler;
        
        [SerializeField]
        private BattlePersistenceHandler battlePersistenceHandler;

        [SerializeField]
        private HappeningAccessor happeningAccessor;

        [Header("Presentation")]
        [SerializeField]
        private LoadPresenterSavedGame loadPresenter;

        /// <summary>
        /// These are progress fractions passed to MarkProgress after the matching load stages; the
        /// final stage in AfterSceneOpeningLoad always marks 1.
        /// </summary>
        [Header("Loading Percentages")]
        [SerializeField]
        private float afterStartLoading;

        [SerializeField]
        private float afterSaveReading;

        [SerializeField]
        private float afterEntities;

        [SerializeField]
        private float afterTraining;

        [SerializeField]
        private float afterSequence;

        /// <summary>
        /// Receives every loaded SavedGame right after its scene has been requested.
        /// </summary>
        [Header("Old Saves Handling")]
        [SerializeField]
        private SaveObsolescenceReviewer obsolescenceReviewer;

        /// <summary>
        /// The serial and name pick the target slot through the serializer; the secondary scene
        /// name is recorded because Load reopens it.
        /// </summary>
        public void Save(int saveSerial, string saveName)
        {
            string sceneName = sceneRequestChannel.GetCurrentSecondarySceneName();
            // A null, empty or blank scene name aborts before any handler data is collected, so
            // nothing is written.
            if (string.IsNullOrWhiteSpace(sceneName))
            {
                throw new InvalidOperationException("Invalid context to save the game");
            }

            SavedPlayer playerData = playerPersistenceHandler.GetData();
            SavedCentury centuryData = centuryPersistenceHandler.GetData();
            SavedHappening happeningData = happeningPersistenceHandler.GetData();
            SavedGlobalVars varsData = globalVarsPersistenceHandler.GetData();
            SavedTraining trainingData = trainingPersistenceHandler.GetData();
            SavedCamp campData = campPersistenceHandler.GetData();
            SavedOperation operationData = operationPersistenceHandler.GetData();
            SavedBattle battleData = battlePersistenceHandler.GetData();
            SavedIdSequence idData = IdSequenceDataSaver.GetSaveData();

            // Application.version is stored so each save carries the build that wrote it.
            SavedGame toSave = new SavedGame(Application.version, sceneName, playerData, centuryData, happeningData, varsData, trainingData, campData, operationData, battleData, idData);

            gameSerializer.Write(toSave, saveSerial, saveName);
        }

        /// <summary>
        /// Returns at once; the work runs in ExecuteLoad as a coroutine on this component, so the
        /// component must stay active until loading ends.
        /// </summary>
        public void Load(int serial, string saveName)
        {
            StartCoroutine(ExecuteLoad(serial, saveName));
        }

        public void Erase(int serial, string saveName)
        {
            gameSerializer.Erase(serial, saveName);
        }

        /// <summary>
        /// Results are ordered newest first by Date; with the file serializer that is each file's
        /// last write time.
        /// </summary>
        public IReadOnlyCollection<SaveInfo> RetrieveAllSaveInfo()
        {
            var allInfo = gameSerializer.RetrieveAllSaveInfo();
            var orderedInfo = allInfo.OrderByDescending(si => si.Date).ToList();
            return orderedInfo;
        }

        /// <summary>
        /// Subscribing here makes Clear run on every abandonment, including the one ExecuteLoad
        /// raises at the start of each load.
        /// </summary>
        private void OnEnable()
        {
            gameAbandonedBroadcaster.Signalling += GameAbandonedBroadCaster_Signalling;
        }
        private void GameAbandonedBroadCaster_Signalling(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Resets camp, operation, battle and global vars, both random happening lists and the mini
        /// accessor; player, century and training state are replaced by LoadData during a load.
        /// </summary>
        private void Clear()
        {
            campPersistenceHandler.ClearCamp();
            operationPersistenceHandler.ClearOperation();
            battlePersistenceHandler.ClearBattle();

            globalVarsPersistenceHandler.ResetData();
            
            happeningAccessor.GetRandomTracker().ClearRepeatable();
            happeningAccessor.GetRandomTracker().ClearNonRepeatable();
            happeningAccessor.GetMiniAccessor().ResetAll();
        }
        private IEnumerator ExecuteLoad(int serial, string saveName)
        {
            loadingSignaller.SignalLoading();
            // Abandonment is raised before any saved data is applied, so subscribers, Clear among
            // them, reset the running game first.
            gameAbandonedBroadcaster.OnSignal();

            yield return StartCoroutine(loadPresenter.LoadingStart());
            yield return StartCoroutine(loadPresenter.MarkProgress(afterStartLoading));

            // Every later step dereferences this result, so the save named by serial and saveName
            // must exist.
            SavedGame gameDataLoaded = gameSerializer.Read(serial, saveName);
            yield return StartCoroutine(loadPresenter.MarkProgress(afterSaveReading));

            // Trimming works on the loaded object before any handler receives it, so the handlers
            // see the trimmed century and training data.
            CleanupLoadingData(gameDataLoaded);

            // Each group of LoadData calls runs synchronously; the yields between groups only wait
            // for the loading screen's progress update.
            playerPersistenceHandler.LoadData(gameDataLoaded.PlayerData);
            centuryPersistenceHandler.LoadData(gameDataLoaded.CenturyData);
            yield return StartCoroutine(loadPresenter.MarkProgress(afterEntities));

            happeningPersistenceHandler.LoadData(gameDataLoaded.HappeningData);
            trainingPersistenceHandler.LoadData(gameDataLoaded.TrainingData);
            yield return StartCoroutine(loadPresenter.MarkProgress(afterTraining));

            globalVarsPersistenceHandler.LoadData(gameDataLoaded.VarsData);
            // This restores the next character id, so ids handed out after loading continue from
            // the saved sequence state.
            IdSequenceDataLoader.LoadData(gameDataLoaded.IdSequenceData);
            yield return StartCoroutine(loadPresenter.MarkProgress(afterSequence));

            // Camp, operation and battle data wait for the saved scene. The command starts
            // AfterSceneOpeningLoad on this component once the scene channel executes it, and that
            // coroutine is also what closes the loading screen.
            CommandLoadAfterScene command = new CommandLoadAfterScene(() => { StartCoroutine(AfterSceneOpeningLoad(gameDataLoaded)); });
            sceneRequestChannel.OpenScene(gameDataLoaded.SceneName, command);

            // The review runs right after the scene is requested, possibly before
            // AfterSceneOpeningLoad has run.
            obsolescenceReviewer.Review(gameDataLoaded);
            
        }

        /// <summary>
        /// Trims notable individuals using the century and training data together, before any of it
        /// is loaded.
        /// </summary>
        private void CleanupLoadingData(SavedGame gameDataLoaded)
        {
            NotableIndividualCleaner.TrimExcessIndividuals(gameDataLoaded.CenturyData, gameDataLoaded.TrainingData);
        }

        /// <summary>
        /// Runs from the scene callback and takes progress to 100% before closing the loading
        /// screen; loading is signalled finished only then, once every part is loaded.
        /// </summary>
        private IEnumerator AfterSceneOpeningLoad(SavedGame gameDataLoaded)
        {
            // Only these three handlers load after the scene has opened; all other data was
            // applied in ExecuteLoad.
            campPersistenceHandler.LoadData(gameDataLoaded.CampData);
            operationPersistenceHandler.LoadData(gameDataLoaded.OperationData);
            battlePersistenceHandler.LoadData(gameDataLoaded.BattleData);
            // Progress jumps to 1 here whatever fractions are configured.
            yield return StartCoroutine(loadPresenter.MarkProgress(1f));

            yield return StartCoroutine(loadPresenter.LoadingFinish());
            loadingSignaller.SignalLoadingFinished();
        }

        private void OnValidate()
        {
        }
    }
}
