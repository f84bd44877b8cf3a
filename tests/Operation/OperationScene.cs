using System.Linq;
using Cent.Tests.Common;
using Cent.Tests.Items;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Audio;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Expertise;
using Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.UI.Notices;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.UnityExtentions.CustomFields;
using Vellezo.Cent.Demo;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Modal.UI.Confirms;
using Vellezo.Cent.Operation;
using Vellezo.Cent.Operation.Persistence;
using Vellezo.Cent.Operation.UI;
using static Cent.Tests.Interlude.InterludeTests;

namespace Cent.Tests.Operation
{
    /// <summary>
    /// An Operation phase scene: its OperationPhaseMaker with the shared and the phase assets, the view prefab and the
    /// promotion and expertise views, over a player of rank 1 ("hastatus") and the century of <see cref="GameEntities"/>.
    /// </summary>
    internal class OperationScene
    {
        public readonly GameEntities Entities;
        public readonly Narration[] Narrations = { EngineHost.Asset<Narration>(), EngineHost.Asset<Narration>() };
        public readonly SignalBroadcaster BattleGoal = EngineHost.Asset<SignalBroadcaster>();
        public readonly SignalBroadcaster GameAbandoned = EngineHost.Asset<SignalBroadcaster>();
        public readonly OperationPersistenceHandler Persistence = EngineHost.Asset<OperationPersistenceHandler>();
        public readonly CenturionRank Princeps;
        public string SceneRequested;
        private readonly SceneRequestChannel channel = EngineHost.Asset<SceneRequestChannel>();

        /// <summary>The plan has two steps and one battle goal to reach; 3 base points and 2 bonus points for the
        /// player, 4 for the troop; the rank above the player's is open to a player of valor 0; one new notable after it.</summary>
        public OperationScene(bool demoEnd = false)
        {
            LocalizableTextRoot.Provide(new LocalizerNull());
            Entities = new GameEntities(GameEntities.Rank("hastatus", 1));
            Princeps = GameEntities.Rank("princeps", 2);
            channel.SceneOpeningRequested += (s, e) => SceneRequested = e.SceneName;
            var confirms = ConfirmFactory();
            var audio = EngineHost.Asset<AudioService>();
            audio.InitPlayers(null, new AudioWrapperSfx(new GameObject("Sfx").AddComponent<AudioSource>(), "volumeSfx"));
            var subFactories = EngineHost.Asset<OperationSubControllersFactory>(f => f
                .With("promotionFactory", EngineHost.Asset<PromotionFactory>(p => p.With("viewPrefab", PromotionView()).With("entityAccessor", Entities.Accessor)
                    .With("centuryValorFactory", EngineHost.Asset<CenturyValorFactory>(c => c.With("settings", EngineHost.Asset<CenturyValorConfiguration>(v => v.With("topScores", 3)))))))
                .With("expertiseAssignmentFactory", EngineHost.Asset<ExpertiseAssignmentFactory>(e => e.With("entityAccessor", Entities.Accessor).With("audioService", audio)
                    .With("assignmentSound", EngineHost.Asset<AudioEvent>(a => a.With("clip", new AudioClip())))
                    .With("viewPlayerPrefab", ExpertiseView<ExpertiseAssignmentViewPlayer>(confirms)).With("viewTroopPrefab", ExpertiseView<ExpertiseAssignmentViewTroop>(confirms))
                    .With("costSettings", EngineHost.Asset<ExpertiseCostConfiguration>(c => c.With("baseCost", 1).With("baseThreshold", 10).With("highCostDivisor", 1))))));
            var support = EngineHost.Asset<OperationInitializationSupport>(s => s.With("operationView", View()).With("subFactories", subFactories)
                .With("entityAccessor", Entities.Accessor).With("battleGoalReachedBroadcaster", BattleGoal)
                .With("disbandWrapper", EngineHost.Asset<DisbandWrapper>(d => d.With("entityAccessor", Entities.Accessor)))
                .With("centurySizeWarning", EngineHost.Asset<CenturySizeWarning>(w => w.With("warningThresholds", new[] { 40 }).With("dangerThreshold", 20))));
            var phase = EngineHost.Asset<OperationPhaseInitialization>(p => p.With("partTitle", "Siege of the oppidum").With("minBattleGoalsTarget", 1).With("unlockedPendingNotable", 1)
                .With("plan", EngineHost.Asset<OperationPlan>(o => o.With("stepNarrations", Narrations).With("noStashSteps", new[] { 1 })))
                .With("promotionsAvailable", EngineHost.Asset<PromotionGroup>(g => g.With("maxJump", 1)
                    .With("possiblePromotions", new[] { EngineHost.Asset<PromotionRequirement>(r => r.With("rank", Princeps)) })))
                .With("expertiseRewardPlayer", EngineHost.Asset<ExpertiseReward>(r => r.With("basePoints", 3).With("bonusPoints", 2)))
                .With("expertiseRewardTroop", EngineHost.Asset<ExpertiseReward>(r => r.With("basePoints", 4)))
                .With("nextScene", Changer("Camp"))
                .With("demoCloseData", demoEnd ? EngineHost.Asset<DemoCloseData>(d => d.With("confirmFactory", confirms).With("toMainMenu", Changer("MainMenu"))
                    .With("gameAbandonedBroadcaster", GameAbandoned).With("closeConfirm", EngineHost.Asset<ConfirmData>(c => c.With("question", new LocalizableText("The demo is over"))))) : null));
            EngineHost.LoadObjects(() =>
            {
                var go = new GameObject("Operation Phase");
                var factory = go.AddComponent<OperationFactory>().With("initSupport", support).With("phaseSpecificSettings", phase);
                go.AddComponent<OperationPhaseMaker>().With("factory", factory).With("persistenceHandler", Persistence);
            });
        }

        public static Button Button(string name) => EngineHost.All<Button>().Single(b => b.name == name && b.gameObject.activeInHierarchy);

        /// <summary>Clicks "+" of each ability of the open expertise view, then Close, and keeps the unspent points.</summary>
        public static void Assign(params string[] abilities)
        {
            foreach (string ability in abilities)
            {
                EngineHost.Click(EngineHost.All<ExpertiseAbilityAdjustement>().Single(a => a.name == ability).GetComponentsInChildren<Button>().Single(b => b.name == "+"));
            }
            EngineHost.Click(Button("Close"));
            EngineHost.Click(Button("Ok"));
            EngineHost.Frame(5);
        }

        private SceneChanger Changer(string scene) => EngineHost.Asset<SceneChanger>(c => c.With("sceneRequestChannel", channel)
            .With("destinationScene", new SceneField().With("m_SceneName", scene)));

        private static T Child<T>(Component parent, string name) where T : Component => Build.Child<T>(parent, name);

        private static OperationView View() => EngineHost.Prefab(() =>
        {
            var go = new GameObject("Operation");
            go.AddComponent<Context>();
            var view = go.AddComponent<OperationView>().With("cgView", go.AddComponent<CanvasGroup>()).With("gameContextDetector", go.AddComponent<GameContextDetector>())
                .With("txtTitleVariable", Child<TextMeshProUGUI>(go.transform, "Title")).With("reinforcementPublisher", EngineHost.Asset<ReinforcementPublisherAlert>());
            var next = Child<NextStepButton>(view, "Next step");
            next.With("btnNextStep", Child<Button>(next, "Continue")).With("validationComposer", next.gameObject.AddComponent<ValidationOutputNextStep>()
                .With("pendingIndividualMessage", new LocalizableText("A new notable is pending")).With("vacantPrincipalesMessage", new LocalizableText("A post is vacant")));
            next.With("validationVisibility", next.gameObject.AddComponent<ValidationVisibilityTooltip>().With("trigger", next.gameObject.AddComponent<HoverTooltipTrigger>()));
            var notices = Child<InteractableNoticeGroup>(view, "Notices").With("cgContainerPanel", Child<CanvasGroup>(view, "Notices panel"));
            foreach (var (field, label) in new[] { ("btnGoToAppoint", "Appoint"), ("btnGoToNewNotable", "New notable"), ("btnGoToHappening", "Happening"), ("btnGoToBuilding", "Building"), ("btnGoToForaging", "Foraging") })
            {
                // The Operation shows only the appoint and new-notable notices: the others stay off in its prefab.
                var notice = Child<Button>(notices, label);
                notices.With(field, notice);
                notice.gameObject.SetActive(field == "btnGoToAppoint" || field == "btnGoToNewNotable");
            }
            var warnings = Child<WarningNoticeGroup>(view, "Warnings").With("cgContainerPanel", Child<CanvasGroup>(view, "Warnings panel"));
            foreach (string field in new[] { "imgNoticeTroopsLow", "imgNoticeTroopsLower", "imgNoticeReinforcementDenied", "imgNoticeStressPlayer", "imgNoticeStressLimitPlayer", "imgNoticeStressCentury", "imgNoticeStressLimitCentury" })
            {
                warnings.With(field, Child<Image>(warnings, field));
            }
            var summaries = Child<SubViewOpenerSummaries>(view, "Summaries opener");
            var stash = Child<SubViewOpenerInventorySelection>(view, "Stash opener");
            view.With("interactableNotices", notices).With("warningNotices", warnings).With("nextStep", next).With("peopleCreationLauncher", Child<PeopleCreationViewOpener>(view, "People"))
                .With("openerSummaries", summaries.With("btnOpener", Child<Button>(summaries, "Century"))).With("openerInventorySelection", stash.With("btnOpener", Child<Button>(stash, "Stash")));
            return go;
        }).GetComponent<OperationView>();

        /// <summary>A view that fades out when it closes (its FadeOutDestroyer).</summary>
        private static void FadeOut(Component view)
        {
            var performer = view.gameObject.AddComponent<FadingPerformer>().With("fader", view.gameObject.AddComponent<CanvasGroup>()).With("fadeDuration", 0.02f);
            view.gameObject.AddComponent<FadeOutDestroyer>().With("fader", view.gameObject.AddComponent<PlainFader>().With("performer", performer));
        }

        private static PromotionView PromotionView() => EngineHost.Prefab(() =>
        {
            var view = new GameObject("Promotion").AddComponent<PromotionView>();
            var rank = Child<CenturionRankDisplay>(view, "Rank").With("txtRankName", Child<TextMeshProUGUI>(view, "Rank name"));
            rank.With("ladderNormal", Child<CenturionRankLadder>(rank, "Ladder").With("steps", new CenturionRankStep[0]))
                .With("ladderPrimiOrdines", Child<CenturionRankLadder>(rank, "Ladder primi").With("steps", new CenturionRankStep[0]));
            view.With("rankDisplay", rank).With("btnClose", Child<Button>(view, "Close"));
            foreach (string field in new[] { "txtOpinionCaesarReq", "txtValorPlayerReq", "txtValorCenturyReq" })
            {
                view.With(field, Child<TextMeshProUGUI>(view, field));
            }
            FadeOut(view);
            return view.gameObject;
        }).GetComponent<PromotionView>();

        private static T ExpertiseView<T>(ModalConfirmFactory confirms) where T : ExpertiseAssignmentView => EngineHost.Prefab(() =>
        {
            var view = new GameObject(typeof(T).Name).AddComponent<T>().With("confirmFactory", confirms)
                .With("unspentConfirmData", EngineHost.Asset<ConfirmData>(c => c.With("question", new LocalizableText("Points left unspent"))));
            bool player = view is ExpertiseAssignmentViewPlayer;
            foreach (string ability in new[] { "Sword", "Shield", "Javelin", "Discipline", "Bravery", "Charisma", "Awareness", "Intellect" }.Take(player ? 8 : 5))
            {
                var adjuster = Child<ExpertiseAbilityAdjustement>(view, ability);
                var value = Child<ValueAdjustement>(adjuster, "Value").With("valueDisplay", Child<ValueAdjustementDisplayText>(adjuster, "Shown").With("txtValue", Child<TextMeshProUGUI>(adjuster, ability + " value")));
                value.With("btnIncrease", Child<Button>(value, "+")).With("btnDecrease", Child<Button>(value, "-"));
                adjuster.With("adjustement", value).With("txtIncrements", Child<TextMeshProUGUI>(adjuster, "Increments")).With("hoverTrigger", Child<HoverTrigger>(adjuster, "Hover"));
                view.With("adjuster" + ability, adjuster);
            }
            if (player)
            {
                view.With("extraPointsDescription", Child<ExpertiseExtraDescription>(view, "Extra").With("txtExtraDescription", Child<TextMeshProUGUI>(view, "Extra text"))
                    .With("extraPointsTemplate", new LocalizableText("Bonus PAR1")).With("extraFailedMessage", new LocalizableText("No bonus")));
            }
            view.With("txtPointsEarned", Child<TextMeshProUGUI>(view, "Earned")).With("txtRemainingPoints", Child<TextMeshProUGUI>(view, "Remaining"))
                .With("txtCurrentCost", Child<TextMeshProUGUI>(view, "Cost")).With("cgCurrentCost", Child<CanvasGroup>(view, "Cost panel")).With("btnClose", Child<Button>(view, "Close"));
            FadeOut(view);
            return view.gameObject;
        }).GetComponent<T>();

        private static ModalConfirmFactory ConfirmFactory()
        {
            var prefab = EngineHost.Prefab(() =>
            {
                var view = new GameObject("Confirm").AddComponent<ModalConfirmView>();
                view.With("txtQuestion", Child<TextMeshProUGUI>(view, "Question")).With("btnOk", Child<Button>(view, "Ok")).With("btnCancel", Child<Button>(view, "Cancel"));
                return view.With("tglStopShowing", Child<Toggle>(view, "Stop asking")).gameObject;
            });
            return EngineHost.Asset<ModalConfirmFactory>(f => f.With("confirmPrefab", prefab.GetComponent<ModalConfirmView>()));
        }
    }
}
