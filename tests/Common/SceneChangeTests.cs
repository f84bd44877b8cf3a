/*
 * Requests scene changes through a SceneRequestChannel and checks how SecondarySceneLoader carries
 * them out. The loader goes through LoadPresenterSceneChange, a ScreenFader and a FadingPerformer
 * to a CanvasGroup curtain, and it reports loading through the LoadingSignaller that the
 * InputInhibitor listens to. For each destination, input must be off as soon as the change is
 * requested, and the curtain must reach full alpha and return to 0 before input comes back.
 * Afterwards the requested scene must be active, with the scene count still at two.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions.CustomFields;
using Xunit;

namespace Cent.Tests.Common
{
    public class SceneChangeTests
    {
        /// <summary>
        /// Sets SceneField's serialized m_SceneName directly so the changer can target a scene
        /// registered only in this test.
        /// </summary>
        private static SceneChanger Changer(string scene, SceneRequestChannel channel)
        {
            var field = EngineHost.Set(new SceneField(), "m_SceneName", scene);
            return EngineHost.Asset<SceneChanger>(c => EngineHost.Set(EngineHost.Set(c, "destinationScene", field), "sceneRequestChannel", channel));
        }

        [Fact]
        public void SceneChangeReplacesTheSecondarySceneBehindAFadeWhileSignallingLoading()
        {
            EngineHost.Reset();
            EngineHost.RegisterScene("Camp", () => new GameObject("CampGround"));
            EngineHost.RegisterScene("Battle", () => new GameObject("Battlefield"));
            var signaller = EngineHost.Asset<LoadingSignaller>();
            var inhibitor = EngineHost.Asset<InputInhibitor>();
            // The inhibitor listens to the same signaller the loader is given below, which is what
            // disables input during the change.
            inhibitor.InitListening(new[] { signaller });
            var channel = EngineHost.Asset<SceneRequestChannel>();
            CanvasGroup curtain = null;
            SecondarySceneLoader loader = null;
            EngineHost.LoadObjects(() =>
            {
                var go = new GameObject("Loader");
                curtain = go.AddComponent<CanvasGroup>();
                // Starting from 0 means the highest alpha seen can only come from the fade itself.
                curtain.alpha = 0f;
                var performer = EngineHost.Set(go.AddComponent<FadingPerformer>(), "fader", curtain);
                var fader = EngineHost.Set(go.AddComponent<ScreenFader>(), "performer", performer);
                var presenter = EngineHost.Set(go.AddComponent<LoadPresenterSceneChange>(), "fader", fader);
                loader = EngineHost.Set(go.AddComponent<SecondarySceneLoader>(), "loadPresenter", presenter);
                EngineHost.Set(loader, "secondarySceneLoadingSignaller", signaller);
            });
            // The loader handles only requests sent on this channel.
            loader.InitRequestChannel(channel);

            foreach (string scene in new[] { "Camp", "Battle" })
            {
                Changer(scene, channel).GoToDestinationScene();
                float darkest = 0f;
                // Input is already off right after the request, before any frame has run.
                Assert.True(inhibitor.IsInputDisabled);
                Assert.True(EngineHost.RunUntil(() =>
                {
                    // Tracks the darkest the curtain gets on every step until input is re-enabled.
                    darkest = Math.Max(darkest, curtain.alpha);
                    return !inhibitor.IsInputDisabled;
                }));
                Assert.Equal(1f, darkest);
                Assert.Equal(0f, curtain.alpha);
                Assert.Equal(scene, SceneManager.GetActiveScene().name);
                // After the second change the count is still two, so the previous destination was
                // replaced and not stacked.
                Assert.Equal(2, SceneManager.sceneCount);
            }
        }
    }
}
