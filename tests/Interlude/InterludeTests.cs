/*
 * Checks an interlude object against its wired assets: after the first frame its narration has
 * started once and no scene has been requested, and resuming the shared context makes its scene
 * changer request the destination scene through the channel.
 */
using UnityEngine;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UnityExtentions.CustomFields;
using Xunit;
using Cent.Tests.Shared;

namespace Cent.Tests.Interlude
{
    public class InterludeTests
    {
        [Fact]
        public void TheInterludeStartsItsNarrationAndGoesToItsNextSceneWhenTheContextResumes()
        {
            EngineHost.Reset();
            var channel = EngineHost.Asset<SceneRequestChannel>();
            string requested = null;
            // Records the last scene name the channel carries, so a null after the first frame
            // shows that no opening was requested yet.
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

            // Resuming the context is what lets the interlude move on, and the changer's
            // destination field holds Camp.
            context.Resume();
            Assert.Equal("Camp", requested);
        }
    }
}
