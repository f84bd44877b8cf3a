using System;
using UnityEngine;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UnityExtentions.CustomFields;
using Xunit;

namespace Cent.Tests.Interlude
{
    public class InterludeTests
    {
        /// <summary>The scene's game context (the dialogue system's one lives in part 003).</summary>
        public class Context : MonoBehaviour, IGameContext
        {
            public event EventHandler Resumed;
            public void Resume() => Resumed?.Invoke(this, EventArgs.Empty);
            public void Stop() { }
        }

        /// <summary>A narration asset that counts its starts.</summary>
        public class Narration : NarrationAbstract
        {
            public int Started;
            public override void StartNarration() => Started++;
            public override string NarrationId => "interlude";
        }

        [Fact]
        public void TheInterludeStartsItsNarrationAndGoesToItsNextSceneWhenTheContextResumes()
        {
            EngineHost.Reset();
            var channel = EngineHost.Asset<SceneRequestChannel>();
            string requested = null;
            channel.SceneOpeningRequested += (s, e) => requested = e.SceneName;
            var narration = EngineHost.Asset<Narration>();
            var next = EngineHost.Asset<SceneChanger>(c => EngineHost.Set(EngineHost.Set(c, "sceneRequestChannel", channel),
                "destinationScene", EngineHost.Set(new SceneField(), "m_SceneName", "Camp")));
            Context context = null;
            EngineHost.LoadObjects(() =>
            {
                var go = new GameObject("Interlude");
                context = go.AddComponent<Context>();
                var detector = go.AddComponent<GameContextDetector>();
                var interlude = go.AddComponent<Vellezo.Cent.Interlude.Interlude>();
                EngineHost.Set(EngineHost.Set(EngineHost.Set(interlude, "transitionNarration", narration), "nextScene", next), "gameContextDetector", detector);
            });
            EngineHost.Frame();
            Assert.Equal((1, null), (narration.Started, requested));

            context.Resume();
            Assert.Equal("Camp", requested);
        }
    }
}
