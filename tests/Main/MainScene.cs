using System;
using System.IO;
using System.Linq;
using Cent.Host;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Persistence;
using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.Camp.Trading.Misc;
using Vellezo.Cent.Camp.Trading.Shop;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Menus.Overlay;
using Vellezo.Cent.Menus.Overlay.Commands;
using System.Collections.Generic;

namespace Cent.Tests.Main
{
    /// <summary>
    /// The game started as the program starts it (host/BootScene.cs), its assets being the ones Wire gives the tests'
    /// world, so the boot scene works on the world's player and century. Every error the engine logs is kept.
    /// </summary>
    internal class MainScene : BootScene
    {
        public GameWorld World;
        public readonly List<string> Errors = Common.Build.LoggedErrors();

        protected override T Shared<T>(Action<T> fill = null) => Wire.Asset(fill);

        protected override T New<T>(Action<T> fill = null) => Wire.New(fill);

        /// <summary>After EngineHost.Reset: the world with a player and a century, then the boot scene up to the main menu.</summary>
        public static MainScene Make()
        {
            var s = new MainScene();
            s.World = GameWorld.Make();
            // The battle's assets take the plain combat type, as the game's battle persistence does.
            Wire.Prefer<Vellezo.Cent.Combat.CombatType, Vellezo.Cent.Combat.CombatTypeNormal>();
            s.Start();
            return s;
        }

        /// <summary>A camp as the camp's scene registers it for saving: its turns, its happening turn and its trading.</summary>
        public class Camp : MonoBehaviour, ILoadableSection
        {
            public TurnCount Turns = new TurnCount(new CampTurn[6]);
            public int Refreshed;
            public event EventHandler RefreshRequested;
            public event EventHandler Finished;

            public void OnRefreshRequest() => Refreshed++;

            private void Awake() => Wire.Asset<CampPersistenceHandler>().SetCamp(new CampPersistenceData(this, Turns, new HappeningTurn(),
                new TradingCampStorage(new ShopCatalog(), new FunTracker())));
        }

        /// <summary>The camp of the open camp scene.</summary>
        public static Camp CurrentCamp => EngineHost.All<Camp>().Single();

        /// <summary>Moves to a camp scene whose pause key opens the overlay allowing saves and loads, the training being made first as the game does.</summary>
        public void ToCamp()
        {
            Tests.Camp.CampScene.Plans();
            Wire.Asset<TrainingAccessor>().CreateNewTraining();
            var permissions = Wire.New<OverlayPermissionSet>(p => p.With("allowLoad", true).With("allowSave", true));
            EngineHost.RegisterScene("Camp", () => new GameObject("Camp").AddComponent<Camp>().gameObject.AddComponent<CommandMenuOverlayOpen>()
                .With("menuOverlayFactory", Overlay()).With("permissions", permissions));
            Wire.Asset<SceneRequestChannel>().OpenScene("Camp");
            Settle();
        }

        /// <summary>Opens the pause overlay.</summary>
        public static void Pause()
        {
            EngineHost.All<CommandMenuOverlayOpen>().Single().Execute();
            Settle();
        }

        /// <summary>The names of the save files.</summary>
        public static string[] Files(string folder = "saves") => Directory.Exists(Path.Combine(Application.persistentDataPath, folder))
            ? Directory.GetFiles(Path.Combine(Application.persistentDataPath, folder)).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];

        /// <summary>Clicks the topmost visible button or toggle of that label (its text, else its name), then lets loads and fades end.</summary>
        public static void Click(string label)
        {
            Selectable target = EngineHost.All<Selectable>().Last(s => (s is Button || s is Toggle) && s.isActiveAndEnabled
                && (s.GetComponentsInChildren<TMP_Text>().FirstOrDefault()?.text ?? s.name) == label);
            if (target is Button b)
            {
                EngineHost.Click(b);
            }
            else
            {
                EngineHost.Click(target.gameObject);
            }
            Settle();
        }

        /// <summary>Runs frames until no load is under way, and one second more for the fades.</summary>
        public static void Settle()
        {
            EngineHost.Frame();
            EngineHost.RunUntil(() => !Wire.Asset<InputInhibitor>().IsInputDisabled);
            EngineHost.Frame(60);
        }

        /// <summary>The topmost visible component T on the object of that name.</summary>
        public static T Find<T>(string name) where T : Component => EngineHost.All<T>().Last(c => c.name == name && c.gameObject.activeInHierarchy);

        public static string Scene => SceneManager.GetActiveScene().name;
    }
}
