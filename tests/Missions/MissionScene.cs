using System;
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Localization;

namespace Cent.Tests.Missions
{
    /// <summary>What the mission screens stand on: their prefabs, the scene's game context and the shared assets.</summary>
    internal static class MissionScene
    {
        /// <summary>The scene's game context (the dialogue system's one lives in part 003).</summary>
        public class Context : MonoBehaviour, IGameContext
        {
            public event EventHandler Resumed;
            public void Resume() => Resumed?.Invoke(this, EventArgs.Empty);
            public void Stop() { }
        }

        /// <summary>A narration asset that counts its starts (the dialogue system's one lives in part 003).</summary>
        public class Narration : NarrationAbstract
        {
            public int Started;
            public override void StartNarration() => Started++;
            public override string NarrationId => name;
        }

        /// <summary>Fills NAME-style parameters as the dialogue system's localizer does; keys are shown as they are.</summary>
        private class Localizer : LocalizerNull, ILocalizer
        {
            string ILocalizer.SetParam(string text, string paramName, string value) => text.Replace(paramName, value);
            string ILocalizer.SetParam(string text, string paramName, int value) => text.Replace(paramName, value.ToString());
        }

        /// <summary>After GameWorld.Make: a localizer that fills parameters, stat tiers with no modifier, 0.1 s depictions, colour tags.</summary>
        public static void Setup()
        {
            LocalizableTextRoot.Provide(new Localizer());
            var tiers = EngineHost.Asset<StatTierSettings>(s => s.With("tiers", new[] { new StatTier().With("description", new LocalizableText("steady")) }));
            Wire.Use(EngineHost.Asset<MoraleDecipherer>(d => d.With("settings", tiers)));
            Wire.Use(EngineHost.Asset<FatigueDecipherer>(d => d.With("settings", tiers)));
            Wire.Asset<SharedFloat>(f => f.With("value", 0.1f));
            Wire.Asset<TextColorConverter>(c => c.With("colorOpen", "<color=#>").With("colorPlaceholder", "#").With("colorClose", "</color>"));
            ItemAssets.Keys(Wire.Asset<Vellezo.Cent.Characters.Opinions.OpinionNameTable>());
            ItemAssets.Keys(Wire.Asset<NonAbilityNameTable>());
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

        /// <summary>Total xp of a levelable whose levels all take the same xp.</summary>
        public static int Xp(ILevelableWrapper levelable) => levelable.GetLevel() * levelable.GetXpToNextLevel() + levelable.GetCurrentXp();

        public static string Lines() => ItemTests.Lines(EngineHost.Screen());
    }
}
