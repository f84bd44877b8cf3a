using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.CharacterSuperstructure;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.UI.Expertise;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Demo;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Operation;
using Vellezo.Cent.Operation.Persistence;
using Vellezo.Cent.Operation.UI;

namespace Cent.Tests.Operation
{
    /// <summary>
    /// An Operation phase scene: its OperationPhaseMaker with the shared and the phase assets, the view prefab and the
    /// promotion and expertise views, over the world's player (rank 1) and its century with the optio alone appointed.
    /// </summary>
    internal class OperationScene
    {
        public readonly GameWorld World;
        public readonly Narration[] Narrations;
        public readonly SignalBroadcaster BattleGoal = EngineHost.Asset<SignalBroadcaster>();
        public readonly SignalBroadcaster GameAbandoned = EngineHost.Asset<SignalBroadcaster>();
        public readonly OperationPersistenceHandler Persistence;
        public readonly CenturionRank Princeps;
        public string SceneRequested;

        /// <summary>The plan has two steps and one battle goal to reach; 3 base points and 2 bonus points for the
        /// player, 4 for the troop; the rank above the player's is open to a player of valor 0; one new notable after it.</summary>
        public OperationScene(bool demoEnd = false)
        {
            World = GameWorld.Make(fill: w => w.CenturyData.With("signiferData", null).With("tesserariusData", null));
            Princeps = GameWorld.Rank("princeps", 2);
            Narrations = new[] { Wire.New<Narration>(), Wire.New<Narration>() };
            Persistence = Wire.Asset<OperationPersistenceHandler>();
            Wire.Asset<SceneRequestChannel>().SceneOpeningRequested += (s, e) => SceneRequested = e.SceneName;
            Wire.Asset<PromotionFactory>(f => f.With("viewPrefab", Scene.Prefab<PromotionView>()));
            Scene.Get<ExpertiseExtraDescription>(BattleScene.Get<ExpertiseAssignmentViewPlayer>(ExpertiseTests.Factory(), "viewPlayerPrefab")).With("extraPointsTemplate", new LocalizableText("Bonus PAR1"));
            var view = Scene.Prefab<OperationView>();
            view.With("cgView", view.gameObject.AddComponent<CanvasGroup>());
            Scene.Get<GameContextDetector>(view).gameObject.AddComponent<Context>();
            Wire.Asset<OperationInitializationSupport>(s => s.With("operationView", view).With("battleGoalReachedBroadcaster", BattleGoal));
            Wire.Asset<OperationPhaseInitialization>(p => p.With("partTitle", "Siege of the oppidum").With("minBattleGoalsTarget", 1).With("unlockedPendingNotable", 1)
                .With("plan", Wire.New<OperationPlan>(o => o.With("stepNarrations", Narrations).With("noStashSteps", new[] { 1 })))
                .With("promotionsAvailable", Wire.New<PromotionGroup>(g => g.With("maxJump", 1).With("possiblePromotions", new[] { TransferTests.Promotion(Princeps) })))
                .With("expertiseRewardPlayer", Wire.New<ExpertiseReward>(r => r.With("basePoints", 3).With("bonusPoints", 2)))
                .With("expertiseRewardTroop", Wire.New<ExpertiseReward>(r => r.With("basePoints", 4))).With("nextScene", Scene.Changer("Camp"))
                .With("demoCloseData", demoEnd ? Wire.New<DemoCloseData>(d => d.With("toMainMenu", Scene.Changer("MainMenu")).With("gameAbandonedBroadcaster", GameAbandoned)
                    .With("closeConfirm", Wire.New<ConfirmData>(c => c.With("question", new LocalizableText("The demo is over"))))) : null));
            EngineHost.LoadObjects(() => Wire.SceneObject<OperationPhaseMaker>());
        }

        public static Button Button(string name) => EngineHost.All<Button>().Single(b => b.name == name && b.gameObject.activeInHierarchy);

        /// <summary>Raises each ability once on the open expertise view, then closes it, keeping the unspent points.</summary>
        public static void Assign(params string[] abilities)
        {
            var view = EngineHost.All<ExpertiseAssignmentView>().Single();
            foreach (string ability in abilities)
            {
                ExpertiseTests.Raise(view, "adjuster" + ability, 1);
            }
            EngineHost.Click(Button("btnClose"));
            EngineHost.Click(Button("btnOk"));
            EngineHost.Frame(90);
        }
    }
}
