using System;
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.Missions
{
    /// <summary>What the mission screens stand on: their prefabs and the shared assets.</summary>
    internal static class MissionScene
    {
        /// <summary>A fresh world of GameWorld.Make (whose localizer fills parameters) with stat tiers of no modifier and 0.1 s depictions.</summary>
        public static GameWorld Make()
        {
            EngineHost.Reset();
            var world = GameWorld.Make();
            var tiers = EngineHost.Asset<StatTierSettings>(s => s.With("tiers", new[] { new StatTier().With("description", new LocalizableText("steady")) }));
            Wire.Use(EngineHost.Asset<MoraleDecipherer>(d => d.With("settings", tiers)));
            Wire.Use(EngineHost.Asset<FatigueDecipherer>(d => d.With("settings", tiers)));
            Wire.Asset<SharedFloat>(f => f.With("value", 0.1f));
            ItemAssets.Keys(Wire.Asset<Vellezo.Cent.Characters.Opinions.OpinionNameTable>());
            ItemAssets.Keys(Wire.Asset<NonAbilityNameTable>());
            return world;
        }

        /// <summary>
        /// A view prefab wired as the project's prefab is (logs keep 20 lines), adjust for what the wiring cannot guess.
        /// The summaries screen, opened from many views and not here, stands as a bare prefab.
        /// </summary>
        public static T View<T>(Action<T> adjust = null) where T : Component => EngineHost.Prefab(() =>
        {
            Wire.Use(EngineHost.Prefab(() => new GameObject("Summaries").AddComponent<SummariesView>().gameObject).GetComponent<SummariesView>());
            T view = Wire.Prefab<T>();
            foreach (LogPublisher log in view.GetComponentsInChildren<LogPublisher>(true))
            {
                log.With("logSize", 20);
            }
            adjust?.Invoke(view);
            return view.gameObject;
        }).GetComponent<T>();

        public static T Part<T>(Component view, string name) where T : Component => view.GetComponentsInChildren<T>(true).Single(c => c.name == name);

        public static Button Button(Component view, string name) => Part<Button>(view, name);

        public static Toggle Toggle(Component view, string name) => Part<Toggle>(view, name);

        /// <summary>Clicks the next turn and lets it play until the player can act again, or an ambush waits.</summary>
        public static void NextTurn(Component view)
        {
            EngineHost.Click(Button(view, "btnNextTurn"));
            Assert.True(EngineHost.RunUntil(() => Part<CanvasGroup>(view, "cgMain").interactable
                || view.GetComponentsInChildren<Button>().Any(b => b.name == "btnAmbushLauncher"), 600));
        }

        /// <summary>Total xp of a levelable whose levels all take the same xp.</summary>
        public static int Xp(ILevelableWrapper levelable) => levelable.GetLevel() * levelable.GetXpToNextLevel() + levelable.GetCurrentXp();

        public static string Lines() => ItemTests.Lines(EngineHost.Screen());
    }
}
