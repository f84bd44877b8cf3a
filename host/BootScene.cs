// What the game's scene and asset files hold, made in code for the start program and the tests: the boot scene
// (GameInitializer and the objects that stay loaded), the main menu scene, and the prefabs and assets they use.
using System;
using System.Collections.Generic;
using PixelCrushers;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vellezo.Cent.Achievements;
using Vellezo.Cent.Audio;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Persistence;
using Vellezo.Cent.Camp.Persistence.Happenings;
using Vellezo.Cent.Camp.Persistence.Training;
using Vellezo.Cent.Camp.Trading.Options;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Combat.Formation.Persistence;
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Common.Persistence.Serialization;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Common.UnityExtentions.CustomFields;
using Vellezo.Cent.Credits.UI;
using Vellezo.Cent.DialogueSystemIntegration.Localization;
using Vellezo.Cent.DialogueSystemIntegration.Names;
using Vellezo.Cent.DialogueSystemIntegration.Options;
using Vellezo.Cent.GameOver;
using Vellezo.Cent.GlobalVars;
using Vellezo.Cent.GlobalVars.Persistence;
using Vellezo.Cent.Initializers;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Localization.Names;
using Vellezo.Cent.Logs;
using Vellezo.Cent.Menus;
using Vellezo.Cent.Menus.Overlay;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Modal.UI.Alerts;
using Vellezo.Cent.Modal.UI.Confirms;
using Vellezo.Cent.Operation.Options;
using Vellezo.Cent.Operation.Persistence;
using Vellezo.Cent.Options;
using Vellezo.Cent.Persistence;
using Vellezo.Cent.Persistence.ArchivedGames;
using Vellezo.Cent.Persistence.Selection;
using Vellezo.Cent.Persistence.VersionComparison;
using Vellezo.Cent.UI.Menus;
using Vellezo.Cent.UI.Menus.Overlay;
using Vellezo.Cent.UI.Options;
using Vellezo.Cent.UI.Persistence;
using Vellezo.Cent.UI.Persistence.Selection;

namespace Cent.Host
{
    /// <summary>
    /// Registers the boot and main menu scenes and loads the boot one, as starting the built game does. Assets are
    /// made through Shared (the project's one asset of a type) and New (one of several), which the tests may
    /// replace.
    /// </summary>
    public class BootScene
    {
        /// <summary>
        /// These scene names serve both as registration keys and as SceneChanger destinations. Only
        /// Boot and MainMenu are registered with builders here; PlayerCreation and GameOver appear
        /// only as destinations, from the main menu factory and the game over handler.
        /// </summary>
        public const string Boot = "Boot", MainMenu = "MainMenu", PlayerCreation = "PlayerCreation", GameOver = "GameOver";

        /// <summary>
        /// Each name becomes both the field key and the text of one entry in the praenomina table
        /// built in BuildBoot.
        /// </summary>
        private static readonly string[] Praenomina = { "Gaius", "Lucius", "Marcus", "Publius", "Quintus", "Titus" };
        /// <summary>
        /// Same as Praenomina, for the nomina table.
        /// </summary>
        private static readonly string[] Nomina = { "Aemilius", "Claudius", "Cornelius", "Fabius", "Iulius", "Valerius" };
        /// <summary>
        /// Key and text pairs loaded into the localizer's text table. The keys match the
        /// LocalizableText ids used elsewhere in this class: the three confirm questions and the
        /// old-save message, whose placeholder is kept as written.
        /// </summary>
        private static readonly (string, string)[] Texts =
        {
            ("confirmDelete", "Delete this save?"),
            ("confirmOverwrite", "Overwrite this save?"),
            ("confirmExit", "Leave the game? What is not saved is lost."),
            ("oldSaveMeleeStress", "This save comes from an older version: sword or shield training at [{PAR1}] or more now adds stress."),
        };

        /// <summary>
        /// Cache behind Shared, keyed by the exact type argument: Shared&lt;A&gt; and
        /// Shared&lt;B&gt; get separate assets even when one type derives from the other. New never
        /// reads or writes it.
        /// </summary>
        private readonly Dictionary<Type, ScriptableObject> assets = new Dictionary<Type, ScriptableObject>();

        /// <summary>
        /// Set by the first Options() call through ??= in BuildMainMenu or Overlay. Because of
        /// this, the main menu and the pause overlay open the same options prefab, and later runs
        /// of the menu builder reuse it.
        /// </summary>
        private OptionsMainView optionsPrefab;

        /// <summary>Registers the scenes, loads the boot scene and runs frames until the main menu is up.</summary>
        public void Start()
        {
            // The builders are registered before the load, so loading either scene by name can
            // find its builder.
            EngineHost.RegisterScene(Boot, BuildBoot);
            EngineHost.RegisterScene(MainMenu, BuildMainMenu);
            SceneManager.LoadScene(Boot);
            EngineHost.Frame();
            // Waits for two conditions. MainMenu must be the active scene, and the shared
            // InputInhibitor, which is the same asset given to the input tracker and to
            // GameInitializer, must no longer report input disabled. So Start does not return
            // while input is still held off. GameInitializer's toInitialScene changer targets
            // MainMenu.
            EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == MainMenu && !Shared<InputInhibitor>().IsInputDisabled);
        }

        /// <summary>The project's one asset of type T, made on first use; fill sets its fields.</summary>
        protected virtual T Shared<T>(Action<T> fill = null) where T : ScriptableObject
        {
            // On a cache hit the fill runs again on the existing asset, so the latest call's
            // values win. For example, Shared<HappeningAccessor>() is first made bare for
            // GamePersistence; the later call in the GameInitializer wiring sets its settings on
            // that same instance, which GamePersistence already holds.
            if (assets.TryGetValue(typeof(T), out ScriptableObject found))
            {
                fill?.Invoke((T)found);
                return (T)found;
            }
            // On a miss, the asset is made with the fill applied and cached under typeof(T).
            T made = EngineHost.Asset<T>(fill);
            assets[typeof(T)] = made;
            return made;
        }

        /// <summary>One more asset of type T, beside the others of its type.</summary>
        protected virtual T New<T>(Action<T> fill = null) where T : ScriptableObject => EngineHost.Asset(fill);

        private void BuildBoot()
        {
            // Two separate LoadingSignaller assets. sceneLoading goes to the secondary scene
            // loader and gameLoading goes to GamePersistence; GameInitializer receives both in its
            // loadingSignallers array.
            var sceneLoading = New<LoadingSignaller>();
            var gameLoading = New<LoadingSignaller>();
            var loaderObject = new GameObject("SceneLoader");
            // The loader's presenter gets a ScreenFader whose canvas group starts at alpha 0, so
            // the fade starts fully transparent.
            var loader = Add<SecondarySceneLoader>(loaderObject, "loadPresenter", Add<LoadPresenterSceneChange>(loaderObject, "fader", Fader<ScreenFader>(loaderObject, 0f)),
                "secondarySceneLoadingSignaller", sceneLoading);
            // The tracker holds the shared InputInhibitor, the asset that Start polls to know when
            // input is enabled again.
            var tracker = Add<InputListenerTracker>(new GameObject("Input"), "inhibitor", Shared<InputInhibitor>());
            var music = new GameObject("Music").AddComponent<AudioSource>();
            var sfx = new GameObject("Sfx").AddComponent<AudioSource>();
            // Only the music source loops.
            music.loop = true;

            var persistenceObject = new GameObject("Persistence");
            var loading = Child(persistenceObject.transform, "Loading");
            Text(loading.transform, "Loading...");
            // depictionDuration is a SharedFloat asset set to 0.2, made with New so that no other
            // component shares it. The slider runs from 0 to 1.
            var progress = Add<DepictedProgressionSlider>(loading, "sldProgression", Slider(loading.transform, "Progress", 0f, 1f), "depictionDuration", New<SharedFloat>(f => Set(f, "value", 0.2f)));
            // The after* values rise through 0.1, 0.3, 0.6, 0.8 and 0.9, all within the slider's 0
            // to 1 range. The obsolescence reviewer holds one version check with break version
            // 1.0. That check's single message producer uses the oldSaveMeleeStress text and the
            // shared StressConfiguration. The loading presenter has its own ScreenFader at alpha 0
            // on the loading object.
            var gamePersistence = Add<GamePersistence>(persistenceObject, "loadingSignaller", gameLoading, "invoker", Shared<PersistenceInvoker>(),
                "gameAbandonedBroadcaster", Shared<SignalBroadcaster>(), "gameSerializer", Serializer<GameSerializerFileSavedGame>("saves"),
                "sceneRequestChannel", Shared<SceneRequestChannel>(), "playerPersistenceHandler", Shared<PlayerPersistenceHandler>(),
                "centuryPersistenceHandler", Shared<CenturyPersistenceHandler>(), "happeningPersistenceHandler", Shared<HappeningPersistenceHandler>(),
                "globalVarsPersistenceHandler", Shared<GlobalVarsPersistenceHandler>(v => Set(v, "varsWrapper", Shared<GlobalVarsWrapper>())),
                "trainingPersistenceHandler", Shared<TrainingPersistenceHandler>(), "campPersistenceHandler", Shared<CampPersistenceHandler>(),
                "operationPersistenceHandler", Shared<OperationPersistenceHandler>(), "battlePersistenceHandler", Shared<BattlePersistenceHandler>(),
                "happeningAccessor", Shared<HappeningAccessor>(), "afterStartLoading", 0.1f, "afterSaveReading", 0.3f, "afterEntities", 0.6f, "afterTraining", 0.8f,
                "afterSequence", 0.9f, "loadPresenter", Add<LoadPresenterSavedGame>(loading, "progressionDisplay", progress, "fader", Fader<ScreenFader>(loading, 0f),
                    "audioService", Shared<AudioService>()),
                "obsolescenceReviewer", Shared<SaveObsolescenceReviewer>(r => Set(r, "ignoreVersionStrings", new[] { "b" }, "versionCheckers", new[]
                {
                    New<SaveVersionCheck>(c => Set(c, "breakVersion", "1.0", "messageProducers", new[]
                    {
                        New<OldSaveMessageMeleeStress>(m => Set(m, "stressSettings", Shared<StressConfiguration>(), "message", new LocalizableText("oldSaveMeleeStress")))
                    }))
                })));
            // One serial configuration is shared by the manual, auto and quick save paths below.
            // Quicksave takes serial 1, autosaves take 2 to 4 and the battle autosave takes 5;
            // lowestNonRestricted is 10 and maxSerial is 9999. Because Shared reruns the fill,
            // calling it again would reset these values on the same asset.
            var serials = Shared<SaveSerialConfiguration>(c => Set(c, "maxSerial", 9999, "restrictedSerials",
                Shared<RestrictedSaveSerialSet>(r => Set(r, "quicksave", 1, "autoSave", new[] { 2, 3, 4 }, "battleAutoSave", 5, "lowestNonRestricted", 10))));
            // Manual saving and loading go through a selection factory that holds a save view and
            // a load view, both built by SelectionView and both tied to the one GamePersistence.
            Add<PersistenceListenerManual>(persistenceObject, "invoker", Shared<PersistenceInvoker>(), "persistenceSelectionFactory",
                Add<PersistenceSelectionFactory>(persistenceObject, "viewSave", SelectionView<PersistenceSelectionViewSave>("Save game"),
                    "viewLoad", SelectionView<PersistenceSelectionViewLoad>("Load game"), "serialSettings", serials, "gamePersistence", gamePersistence));
            // Autosaves are named autosave, or battle for battle saves, and the handler is given
            // nextAutoSaveSlot as its pref key name.
            Add<PersistenceListenerAuto>(persistenceObject, "invoker", Shared<PersistenceInvoker>(), "autoSaveHandler", Add<AutoSaveHandler>(persistenceObject,
                "saveName", "autosave", "saveNameBattle", "battle", "autoSavePrefKeyName", "nextAutoSaveSlot", "saveSerialSettings", serials, "gamePersistence", gamePersistence));
            Add<PersistenceListenerQuick>(persistenceObject, "invoker", Shared<PersistenceInvoker>(), "saveHandler", Add<QuickSaveHandler>(persistenceObject,
                "saveName", "quicksave", "saveSerialSettings", serials, "gamePersistence", gamePersistence));

            // Archived careers use their own serializer type with the archive folder, so
            // Serializer gives them a shared asset distinct from the one for saves. The decoration
            // database is filled with an empty array.
            var archives = Add<ArchivedGamePersistence>(persistenceObject, "serializer", Serializer<GameSerializerFileArchivedPlayerRecord>("archive"),
                "invoker", Shared<ArchivedGameInvoker>(), "inventoryLoader", Shared<InventoryLoader>(), "playerInitData", Shared<PlayerInitData>(),
                "decorationDB", Shared<DecorationDatabase>(d => Set(d, "decorations", new Decoration[0])), "principalesRankTable", Shared<PrincipalesRankTable>());
            // Archived careers reuse the load view type under another title. The browsing
            // factory's toMainMenu is a fresh SceneChanger to MainMenu.
            Add<ArchivedGameSelectionFactory>(persistenceObject, "viewPrefab", SelectionView<PersistenceSelectionViewLoad>("Archived careers"),
                "archivedGameInvoker", Shared<ArchivedGameInvoker>(), "archivedGamePersistence", archives, "browsingFactory", Shared<ArchivedGameBrowsingFactory>(f => Set(f,
                    "principalesRanks", Shared<PrincipalesRankTable>(), "toMainMenu", Changer(MainMenu), "archivedGameInvoker", Shared<ArchivedGameInvoker>(),
                    "gameAbandonedBroadcaster", Shared<SignalBroadcaster>())));
            // Game over is reached through a changer to the GameOver scene, which this class does
            // not register.
            Add<GameOverHandler>(new GameObject("GameOver"), "gameOverBroadcaster", Shared<GameLostBroadcaster>(), "toGameOver", Changer(GameOver));

            var alerts = new GameObject("Alerts");
            // The alert panel is a child of the object that carries AlertView. AlertView
            // deactivates and activates the panel, while the coroutine that unlocks Continue needs
            // the component's own object to stay active.
            var panel = Child(alerts.transform, "Alert");
            Add<AlertView>(alerts, "alertPanel", panel, "txtMessage", Text(panel.transform, ""), "btnContinue", Button(panel.transform, "Continue"));
            new GameObject("Log").AddComponent<LogHandler>();

            var game = new GameObject("Game");
            // Each name table is used twice, by the LocalizerFactory and by a NameContainer, so
            // both read the same TextTable instance.
            var praenomina = New<TextTable>(t => Array.ForEach(Praenomina, n => t.SetFieldTextForLanguage(n, "", n)));
            var nomina = New<TextTable>(t => Array.ForEach(Nomina, n => t.SetFieldTextForLanguage(n, "", n)));
            // GameInitializer gets the shared accessors for entities, training and happenings.
            // accessorPraenomina is the shared NameListAccessor, while accessorNomina is a
            // separate one made with New, so the two lists stay apart. The volume option names are
            // fresh OptionName assets with the ids volumeMusic and volumeSfx.
            Add<GameInitializer>(game,
                "localizerFactory", Add<LocalizerFactory>(game, "localizedText", New<TextTable>(t => Array.ForEach(Texts, e => t.SetFieldTextForLanguage(e.Item1, "", e.Item2))),
                    "praenomina", praenomina, "nomina", nomina, "miniHappenings", New<TextTable>()),
                "accessorPraenomina", Shared<NameListAccessor>(), "accessorNomina", New<NameListAccessor>(),
                "praenomina", New<NameContainer>(c => Set(c, "nameTable", praenomina)), "nomina", New<NameContainer>(c => Set(c, "nameTable", nomina)),
                "entityAccessor", Shared<EntityAccessor>(), "trainingAccessor", Shared<TrainingAccessor>(a => Set(a, "entityAccessor", Shared<EntityAccessor>())),
                "happeningAccessor", Shared<HappeningAccessor>(a => Set(a, "happeningSettings", Shared<HappeningConfiguration>(),
                    "miniHappeningSettings", Shared<MiniHappeningConfiguration>(), "entityAccessor", Shared<EntityAccessor>())),
                "toInitialScene", Changer(MainMenu), "sceneRequestChannel", Shared<SceneRequestChannel>(), "secondarySceneLoader", loader,
                "globalVarWrapper", Shared<GlobalVarsWrapper>(), "globalVarTransferResetter", Shared<GlobalVarsTransferResetter>(r => Set(r, "globalVarsWrapper", Shared<GlobalVarsWrapper>())),
                "inputListenerTracker", tracker, "inputInhibitor", Shared<InputInhibitor>(), "loadingSignallers", new[] { sceneLoading, gameLoading },
                "audioService", Shared<AudioService>(), "musicSource", music, "sfxSource", sfx, "musicTransitioner", Add<MusicTransitioner>(music.gameObject, "fadeDuration", 1f),
                "musicVolumeOptionName", Option("volumeMusic"), "sfxVolumeOptionName", Option("volumeSfx"),
                "vSyncTracker", Shared<VSyncTracker>(v => Set(v, "vSyncOptionName", "vSync")),
                "achievementBroadcaster", Shared<AchievementBroadcaster>(a => Set(a, "entityAccessor", Shared<EntityAccessor>(), "deedsBroadcaster", Shared<DeedsBroadcaster>(),
                    "episodeBroadcaster", Shared<EpisodeBroadcaster>(), "battleRoutBroadcaster", Shared<BattleRoutBroadcaster>(),
                    "battleGoalReachedBroadcaster", New<SignalBroadcaster>(), "varChangeBroadcaster", Shared<VarChangeBroadcaster>())));
        }

        private void BuildMainMenu()
        {
            // Each run of this builder reuses the cached options prefab but makes a new credits
            // prefab.
            var menu = new GameObject("MainMenu");
            Text(menu.transform, "CENT");
            var view = Add<MainMenuView>(menu, "btnNewGame", Button(menu.transform, "New game"), "btnLoad", Button(menu.transform, "Load"),
                "btnArchive", Button(menu.transform, "Archive"));
            Set(view, "openerOptions", Opener<SubViewOpenerOptions>(menu.transform, "Options", "viewOptionsPrefab", optionsPrefab ??= Options()),
                "openerCredits", Opener<SubViewOpenerCredits>(menu.transform, "Credits", "viewCreditsPrefab", Credits()),
                "btnQuit", Button(menu.transform, "Quit"));
            // MainMenuFactory gets the view and the shared invokers; its new game path leads to
            // PlayerCreation through a fresh changer.
            Add<MainMenuFactory>(menu, "view", view, "persistenceInvoker", Shared<PersistenceInvoker>(), "archivedGameInvoker", Shared<ArchivedGameInvoker>(),
                "toPlayerCreation", Changer(PlayerCreation), "optionsMainFactory", OptionsFactory());
        }

        /// <summary>The pause overlay's factory asset, with its prefab (opened in the game's scenes).</summary>
        public MenuOverlayFactory Overlay() => Shared<MenuOverlayFactory>(f => Set(f, "persistenceInvoker", Shared<PersistenceInvoker>(),
            "gameAbandonedBroadcaster", Shared<SignalBroadcaster>(), "toMainMenu", Changer(MainMenu), "optionsMainFactory", OptionsFactory(),
            "viewPrefab", Prefab<MenuOverlayView>("Pause", (root, view) =>
            {
                // This build runs on every Overlay() call, since Shared reruns its fill. Each call
                // therefore makes a fresh pause prefab and sets it on the one factory asset.
                Set(view, "btnContinue", Button(root, "Continue"), "btnSaveQuick", Button(root, "Quick save"), "btnSave", Button(root, "Save"),
                    "btnLoad", Button(root, "Load"));
                // The exit confirm's stop option id is stopConfirmExit, so its stop toggle is
                // shown. The options opener uses the cached options prefab.
                Set(view, "openerOptions", Opener<SubViewOpenerOptions>(root, "Options", "viewOptionsPrefab", optionsPrefab ??= Options()),
                    "btnExit", Button(root, "Exit to main menu"), "confirmFactory", Confirms(), "exitConfirmData", Confirm("confirmExit", "stopConfirmExit"));
            }, true)));

        /// <summary>
        /// Shared with a fill, so each call reruns it. The sub-factories keep their shared assets,
        /// but every Option and OnOff inside is made anew with New, so each call leaves fresh
        /// option assets that carry the same ids. startAsEnabled is true only for combatTutorial
        /// and operationShowHints.
        /// </summary>
        private OptionsMainFactory OptionsFactory() => Shared<OptionsMainFactory>(f => Set(f,
            "audioFactory", Shared<OptionsAudioFactory>(a => Set(a, "audioService", Shared<AudioService>())),
            "videoFactory", Shared<OptionsVideoFactory>(v => Set(v, "vSyncTracker", Shared<VSyncTracker>())),
            "gameplayFactory", Shared<OptionsGameplayFactory>(g => Set(g,
                "combatOptionsWrapper", Shared<PrefCombatOptionsWrapper>(c => Set(c, "combatSpeedOptionName", Option("combatSpeed"),
                    "clickForDetailsTipName", Option("clickForDetailsTip"), "combatHideAnimatedRolls", OnOff("combatHideAnimatedRolls", false),
                    "tutorialOption", OnOff("combatTutorial", true))),
                "operationOptionsWrapper", Shared<PrefOperationOptionsWrapper>(o => Set(o, "showHints", OnOff("operationShowHints", true))),
                "tradingOptionsWrapper", Shared<PrefTradingOptionsWrapper>(t => Set(t, "stopConfirmBuy", OnOff("tradingStopConfirmBuy", false),
                    "stopConfirmSell", OnOff("tradingStopConfirmSell", false))),
                "dialogueOptionsWrapper", Shared<PrefDialogueOptionsWrapper>(d => Set(d, "hideCheckRequirement", OnOff("dialogueHideCheckRequirement", false)))))));

        private OptionsMainView Options() => Prefab<OptionsMainView>("Options", (root, view) =>
        {
            var tabs = Child(root, "Tabs");
            var group = tabs.AddComponent<ToggleGroup>();
            // The three tabs share one ToggleGroup, with Audio on at the start. The Gameplay tab's
            // toggle is stored in the view's tglCombat field.
            Set(view, "tabSelector", Add<OptionGroupSelector>(tabs, "tglAudio", Toggle(tabs.transform, "Audio", group, true),
                    "tglVideo", Toggle(tabs.transform, "Video", group), "tglCombat", Toggle(tabs.transform, "Gameplay", group)),
                "currentTabContainer", Child(root, "Tab").AddComponent<ContainerTransform>(), "btnClose", Button(root, "Close"),
                "audioViewPrefab", Prefab<OptionsAudioView>("Audio", (tab, audio) => Set(audio, "sldSfx", Slider(tab, "Sound effects", 0f, 1f), "sldMusic", Slider(tab, "Music", 0f, 1f))),
                "videoViewPrefab", Prefab<OptionsVideoView>("Video", (tab, video) => Set(video, "fcFullScreen", Flag(tab, "Full screen"), "fcVSync", Flag(tab, "Vertical sync"))),
                "gameplayViewPrefab", Prefab<OptionsGameplayView>("Gameplay", (tab, gameplay) =>
                {
                    // The slider runs from 0.5 to 4, and SnappingSlider is given the accepted
                    // values 0.5, 1, 2 and 4, which span the slider's whole range.
                    var speed = Slider(tab, "Combat speed", 0.5f, 4f);
                    Set(gameplay, "sldSpeed", Add<SnappingSlider>(speed.gameObject, "sldSnapping", speed, "acceptedValues", New<FloatNearestFinder>(n => Set(n, "numbers", new[] { 0.5f, 1f, 2f, 4f }))),
                        "fcCombatHideAnimatedRolls", Flag(tab, "Hide animated rolls"), "fcHideCheckRequirement", Flag(tab, "Hide check requirements"),
                        "fcOperationShowHints", Flag(tab, "Show operation hints"), "fcTradingStopConfirmBuy", Flag(tab, "Buy without confirming"),
                        "fcTradingStopConfirmSell", Flag(tab, "Sell without confirming"));
                }));
        }, true);

        private CreditsView Credits() => Prefab<CreditsView>("Credits", (root, view) =>
        {
            Text(root, "Credits");
            Text(root, ""); // the credits text, content the scene holds: a blank placeholder
            Set(view, "btnClose", Button(root, "Close"));
        }, true);

        /// <summary>A save or load list: its slots, its buttons, the delete confirm (and the name prompt when saving).</summary>
        private T SelectionView<T>(string title) where T : PersistenceSelectionView => Prefab<T>(title, (root, view) =>
        {
            Text(root, title);
            var slots = Child(root, "Slots");
            var group = slots.AddComponent<ToggleGroup>();
            // allowSwitchOff lets the selected slot be turned off, so the list can have no slot
            // selected.
            group.allowSwitchOff = true;
            // Every selection view gets the shared confirm factory and a delete confirm whose stop
            // option id is stopConfirmDelete. The slot prefab holds a toggle and two texts, one
            // for the name and one for the date.
            Set(view, "saveSlots", Add<SaveSlotToggleGroup>(slots, "tgpSlots", group, "slotContainer", Child(slots.transform, "List").AddComponent<ContainerTransform>(),
                    "slotPrefab", Prefab<SelectableSaveSlot>("Slot", (slot, s) => Set(s, "tglSlot", slot.gameObject.AddComponent<Toggle>(), "txtName", Text(slot, ""), "txtDate", Text(slot, "")))),
                "confirmFactory", Confirms(), "deleteConfirmData", Confirm("confirmDelete", "stopConfirmDelete"));
            // view is the T just added, so this tests its runtime type. The save view gets new and
            // overwrite buttons and a save name prompt; every other view gets a load button. The
            // archived careers list, built as PersistenceSelectionViewLoad, takes the load branch.
            if (view is PersistenceSelectionViewSave)
            {
                Set(view, "btnNewSave", Button(root, "New save"), "btnOverwriteSave", Button(root, "Overwrite"), "itcSaveNamePrefab", Prefab<InputTextConfirm>("Save name", (prompt, input) =>
                {
                    Text(prompt, "Name of the save");
                    // The overwrite confirm is built with no stop option, unlike the delete and
                    // exit confirms.
                    Set(input, "inputField", Child(prompt, "Name").AddComponent<TMP_InputField>(), "btnOk", Button(prompt, "OK"), "btnCancel", Button(prompt, "Cancel"),
                        "confirmData", Confirm("confirmOverwrite", null), "confirmFactory", Confirms());
                }));
            }
            else
            {
                Set(view, "btnLoad", Button(root, "Load"));
            }
            Set(view, "btnDelete", Button(root, "Delete"), "btnBack", Button(root, "Back"));
        }, true);

        /// <summary>
        /// There is one factory asset for all confirms, but each call reruns the fill, builds a new
        /// confirm prefab and sets it on that asset, so the factory holds the last call's prefab.
        /// The stop toggle belongs to no group.
        /// </summary>
        private ModalConfirmFactory Confirms() => Shared<ModalConfirmFactory>(f => Set(f, "confirmPrefab", Prefab<ModalConfirmView>("Confirm", (root, view) =>
            Set(view, "txtQuestion", Text(root, ""), "btnOk", Button(root, "OK"), "btnCancel", Button(root, "Cancel"), "tglStopShowing", Toggle(root, "Do not ask again", null)))));

        /// <summary>
        /// A separate ConfirmData is made per call. A null stopOption leaves stopShowingOption null
        /// instead of making an OptionName, as the overwrite confirm does.
        /// </summary>
        private ConfirmData Confirm(string question, string stopOption) => New<ConfirmData>(c => Set(c, "question", new LocalizableText(question),
            "stopShowingOption", stopOption == null ? null : Option(stopOption)));

        /// <summary>
        /// The scene name goes into the SceneField's m_SceneName field, because Set works on any
        /// object, not only on components. Every changer uses the shared request channel.
        /// </summary>
        private SceneChanger Changer(string scene) => New<SceneChanger>(c => Set(c, "destinationScene", Set(new SceneField(), "m_SceneName", scene),
            "sceneRequestChannel", Shared<SceneRequestChannel>()));

        /// <summary>
        /// New is called each time, so two calls with the same id give two distinct OptionName
        /// assets with equal ids.
        /// </summary>
        private OptionName Option(string id) => New<OptionName>(o => Set(o, "id", id));

        private OptionOnOff OnOff(string id, bool startAsEnabled) => New<OptionOnOff>(o => Set(o, "optionName", Option(id), "startAsEnabled", startAsEnabled));

        /// <summary>
        /// One shared serializer per type T, so the saves and archive serializers are distinct
        /// assets. One shared JSON factory asset serves as both the reader factory and the writer
        /// factory.
        /// </summary>
        private T Serializer<T>(string folder) where T : ScriptableObject => Shared<T>(s => Set(s, "saveDir", folder,
            "fileReaderFactory", Shared<LowLevelSerializerFactoryJson>(), "fileWriterFactory", Shared<LowLevelSerializerFactoryJson>()));

        /// <summary>A sub-view opener with its button.</summary>
        private static T Opener<T>(Transform parent, string label, string prefabField, Component prefab) where T : SubViewOpener
        {
            // The opener component sits on the button's own object and holds that button.
            var button = Button(parent, label);
            return Add<T>(button.gameObject, "btnOpener", button, prefabField, prefab);
        }

        /// <summary>A prefab asset whose root holds T; a view that fades out before its destruction gets its fader.</summary>
        private static T Prefab<T>(string name, Action<Transform, T> build, bool fadesOut = false) where T : Component
        {
            // made is assigned inside the callback, so it is non-null on return only if
            // EngineHost.Prefab runs the callback before returning. build receives the root's
            // transform along with the component.
            T made = null;
            EngineHost.Prefab(() =>
            {
                var root = new GameObject(name);
                made = root.AddComponent<T>();
                // The fade-out destroyer and its PlainFader, at alpha 1, are added before build,
                // so the view starts fully opaque.
                if (fadesOut)
                {
                    Add<FadeOutDestroyer>(root, "fader", Fader<PlainFader>(root, 1f));
                }
                build(root.transform, made);
                return root;
            });
            return made;
        }

        /// <summary>A fader of T's kind over the object's canvas group.</summary>
        private static T Fader<T>(GameObject go, float alpha) where T : Component
        {
            // Every fader here gets a FadingPerformer with fadeDuration 0.25 over a new
            // CanvasGroup on the same object, starting at the given alpha: 0 for the screen faders
            // and 1 for the prefab fades.
            var group = go.AddComponent<CanvasGroup>();
            group.alpha = alpha;
            return Add<T>(go, "performer", Add<FadingPerformer>(go, "fader", group, "fadeDuration", 0.25f));
        }

        private static GameObject Child(Transform parent, string name)
        {
            var go = new GameObject(name);
            // With worldPositionStays false, the child keeps its local values instead of its world
            // position.
            go.transform.SetParent(parent, false);
            return go;
        }

        private static TMP_Text Text(Transform parent, string text)
        {
            // Every label object is named Text, so sibling labels can share that name.
            var label = Child(parent, "Text").AddComponent<TextMeshProUGUI>();
            label.text = text;
            return label;
        }

        private static Button Button(Transform parent, string label)
        {
            // The button's object is named after its label, and the label itself sits in a Text
            // child.
            var button = Child(parent, label).AddComponent<Button>();
            Text(button.transform, label);
            return button;
        }

        private static Toggle Toggle(Transform parent, string label, ToggleGroup group, bool on = false)
        {
            var toggle = Child(parent, label).AddComponent<Toggle>();
            Text(toggle.transform, label);
            // A null group leaves the toggle outside any group, as with the confirm's stop toggle
            // and the option flags; on sets the toggle's starting state.
            return Set(toggle, "m_Group", group, "m_IsOn", on);
        }

        private static Slider Slider(Transform parent, string label, float min, float max) => Set(Child(parent, label).AddComponent<Slider>(), "m_MinValue", min, "m_MaxValue", max);

        private static FlagControlToggle Flag(Transform parent, string label)
        {
            var toggle = Toggle(parent, label, null);
            // FlagControlToggle goes on the toggle's own object and holds that toggle.
            return Add<FlagControlToggle>(toggle.gameObject, "toggle", toggle);
        }

        /// <summary>
        /// Adds T and sets its fields in one step, returning the component so the call can be
        /// nested inside other calls.
        /// </summary>
        private static T Add<T>(GameObject go, params object[] fields) where T : Component => Set(go.AddComponent<T>(), fields);

        /// <summary>Sets serialized fields by name, as a scene or asset file does: name, value, name, value...</summary>
        private static T Set<T>(T target, params object[] fields)
        {
            // fields must alternate a string name and a value. A non-string name throws
            // InvalidCastException, and an odd count makes the last fields[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < fields.Length; i += 2)
            {
                EngineHost.Set(target, (string)fields[i], fields[i + 1]);
            }
            return target;
        }
    }
}
