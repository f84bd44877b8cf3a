/*
 * Boots the game's shared services from one MonoBehaviour's Awake. It hooks late sprite-atlas
 * binding and provides the localizer, random generator and id sequences. It then gives the name
 * lists to their accessors and runs the Init steps for logging, global variables, accessors,
 * input, scene loading, audio, video and achievements in a fixed order. Most fields are scene- or
 * project-assigned assets that these steps wire together. Scene management runs only after
 * accessors and input listening are initialized, so any initial-scene load is requested once those
 * exist.
 */
using Vellezo.Cent.Achievements;
using Vellezo.Cent.Audio;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Surrogate;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer;
using Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.Ids;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.DialogueSystemIntegration.Localization;
using Vellezo.Cent.DialogueSystemIntegration.Names;
using Vellezo.Cent.DialogueSystemIntegration.Variables;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Localization.Names;
using Vellezo.Cent.Options;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;

namespace Vellezo.Cent.Initializers
{
    //// ReSharper disable once InconsistentNaming
    public class GameInitializer : MonoBehaviour
    {
        [Header("Localization")]
        [SerializeField] private LocalizerFactory localizerFactory;

        [Header("Names")]
        [SerializeField] private NameListAccessor accessorPraenomina;

        [SerializeField] private NameListAccessor accessorNomina;

        [Space(5)]
        [SerializeField] private NameContainer praenomina;

        [SerializeField] private NameContainer nomina;

        [Header("Surrogate Player (Editor Only)")]

        [SerializeField, Tooltip("Creates a surrogate for the Player entity for tests that do not start at the beginning of the game")]
        private PlayerSurrogateMaker playerSurrogateMaker;

        [SerializeField, Tooltip("Initialization data for the surrogate of the Player entity")]
        private PlayerSurrogateData playerSurrogateInitData;

        [Header("Surrogate Century (Editor Only)")]

        [SerializeField, Tooltip("Creates a surrogate for the Century entity for tests that do not start at the beginning of the game")]
        private CenturySurrogateMaker centurySurrogateMaker;

        [SerializeField, Tooltip("Initialization data for the surrogate of the Century entity")]
        private CenturySurrogateData centurySurrogateInitData;

        [Header("Surrogate Training (Editor Only)")]

        [SerializeField] private TrainingSurrogateMaker trainingSurrogateMaker;

        [Header("Main accessors")]

        [SerializeField] private EntityAccessor entityAccessor;

        [SerializeField] private TrainingAccessor trainingAccessor;

        [SerializeField] private HappeningAccessor happeningAccessor;

        [Header("Scene Management")]

        [SerializeField, Tooltip("Used to move to the initial Scene of the game")]
        private SceneChanger toInitialScene;

        [SerializeField] private SceneRequestChannel sceneRequestChannel;

        [SerializeField] private SecondarySceneLoader secondarySceneLoader;

        [Header("\"Global\" variable access")]
        [SerializeField, Tooltip("The asset used to access the \"global\" variables")]
        private GlobalVarsWrapper globalVarWrapper;

        [SerializeField, Tooltip("The asset used to reset specific global vars on Century Transfer")]
        private GlobalVarsTransferResetter globalVarTransferResetter;

        [Header("Input Listening")]

        [SerializeField] private InputListenerTracker inputListenerTracker;

        [SerializeField] private InputInhibitor inputInhibitor;

        [SerializeField] private LoadingSignaller[] loadingSignallers;

        [Header("Audio")]

        [SerializeField] private AudioService audioService;

        [SerializeField] private AudioSource musicSource;

        [SerializeField] private AudioSource sfxSource;

        [SerializeField] private OptionName musicVolumeOptionName;

        [SerializeField] private OptionName sfxVolumeOptionName;

        [SerializeField] private MusicTransitioner musicTransitioner;

        [Header("Video")]

        [SerializeField] private VSyncTracker vSyncTracker;

        [Header("Sprite Atlas")]

        [SerializeField] private SpriteAtlas atlasDefault;

        [SerializeField] private SpriteAtlas atlasCombatAnimDefault;

        [SerializeField] private SpriteAtlas atlasLowRes;
        [SerializeField] private SpriteAtlas atlasCombatAnimLowRes;

        /// <summary>
        /// Compared against Screen.height on every atlas request, with a strict lower-than test.
        /// With 720, a 700-pixel-high screen gets the low-res pair and a 720-pixel screen gets the
        /// default pair.
        /// </summary>
        [SerializeField, Tooltip("If the screen resolution height is lower than this value, the Low Res Atlas is used")]
        private int resolutionReferenceHeight;

        [Header("Achievements")]

        [SerializeField] private AchievementBroadcaster achievementBroadcaster;

        private void Awake()
        {
            Initialize();
        }

        /// <summary>
        /// Answers Unity's late-binding atlas request by invoking the callback twice, once per
        /// atlas in the pair chosen by screen height. The tag is ignored, so every request receives
        /// the same pair.
        /// </summary>
        private void SpriteAtlasManager_atlasRequested(string tag, System.Action<SpriteAtlas> action)
        {
            if (Screen.height < resolutionReferenceHeight)
            {
                action.Invoke(atlasLowRes);
                action.Invoke(atlasCombatAnimLowRes);
            }
            else
            {
                action.Invoke(atlasDefault);
                action.Invoke(atlasCombatAnimDefault);
            }
        }

        private void Initialize()
        {
            // Registered before any other setup so that atlas requests raised later in loading are
            // answered.
            SpriteAtlasManager.atlasRequested += SpriteAtlasManager_atlasRequested;

            LocalizableTextRoot.Provide(localizerFactory.MakeLocalizer());
            RandomLocator.ProvideRandomGenerator(new UnityRandom());
            // Only the CHARACTER id sequence is set up here.
            IdSequenceRepository.InitSequences(new string[] {
                "CHARACTER"
            });

            accessorPraenomina.AvailableNames = praenomina;
            accessorNomina.AvailableNames = nomina;

            InitLogging();
            InitGlobalVars();
            InitAccessors();
            InitInputListening();
            InitSceneManagement();
            InitAudio();
            InitVideo();
            InitAchievements();
        }

        private void InitLogging()
        {
            // Debug builds let ordinary logs, warnings and errors through. Release builds narrow
            // this to errors.
            if (Debug.isDebugBuild)
            {
                Debug.unityLogger.filterLogType = LogType.Log;
            }
            else
            {
                Debug.unityLogger.filterLogType = LogType.Error;
            }
        }

        private void InitGlobalVars()
        {
            // The wrapper asset is given the accessor from the dialogue-system integration
            // namespace, and later reads and writes go through it.
            globalVarWrapper.SetGlobalVarAccessor(new GlobalVarsAccessorDS());
        }

        //// ReSharper disable once MemberCanBePrivate.Global
        public void InitAccessors()
        {
            entityAccessor.Initialize();
            globalVarTransferResetter.Initialize(entityAccessor.GetCenturyAccessor().Broadcaster);
            trainingAccessor.Initialize();
            happeningAccessor.Initialize();
        }

        private void InitInputListening()
        {
            // The tracker is initialized before it is provided as the shared listener base, so
            // anything reaching it through InputListenerBase finds it ready.
            inputInhibitor.InitListening(loadingSignallers);
            inputListenerTracker.Init();
            InputListenerBase.Provide(inputListenerTracker);
        }

        private void InitSceneManagement()
        {
            // The secondary loader is connected to its request channel before any scene change is
            // started.
            secondarySceneLoader.InitRequestChannel(sceneRequestChannel);

            // A change to the initial scene happens only when exactly one scene is loaded. With
            // two or more scenes already open, no scene change is made.
            if (SceneManager.sceneCount == 1)
            {
                toInitialScene.GoToDestinationScene();
            }
        }

        private void InitAudio()
        {
            AudioWrapperMusic musicPlayer = new AudioWrapperMusic(musicSource, musicVolumeOptionName.Id, musicTransitioner);
            AudioWrapperSfx sfxPlayer = new AudioWrapperSfx(sfxSource, sfxVolumeOptionName.Id);

            // Stored volumes are applied before the players are handed to the audio service.
            InitVolume(musicPlayer, musicVolumeOptionName.Id);
            InitVolume(sfxPlayer, sfxVolumeOptionName.Id);

            audioService.InitPlayers(musicPlayer, sfxPlayer);
        }

        private void InitVideo()
        {
            // Applies the saved VSync preference at startup.
            vSyncTracker.Init();
        }

        /// <summary>
        /// The first time a key is missing, the player's current volume is stored as its default,
        /// and then the stored value is applied. With no saved key and a source at 0.8, 0.8 is
        /// written and set back. With a saved 0.3, the player is set to 0.3.
        /// </summary>
        private void InitVolume(IAudioWrapper audioPlayer, string volumeOptionId)
        {
            if (!PlayerPrefs.HasKey(volumeOptionId))
            {
                PlayerPrefs.SetFloat(volumeOptionId, audioPlayer.GetVolume());
            }
            audioPlayer.SetVolume(PlayerPrefs.GetFloat(volumeOptionId));
        }

        private void InitAchievements()
        {
            achievementBroadcaster.Initialize();
        }

        void OnValidate()
        {
        }
    }
}
