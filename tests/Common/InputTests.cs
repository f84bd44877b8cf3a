/*
 * Checks that key input reaches commands and buttons through an InputListenerTracker and its
 * InputInhibitor. The first test sets the tracker up as the global provider before a screen with
 * an exclusive listener and a Hotkey-bound trigger is loaded, and the LoadingSignaller turns that
 * hotkey off while loading and back on afterwards. The second checks that Escape presses a back
 * button only while it is interactable. Every key press goes through Stroke, which spends one
 * frame with the key down and one with it up.
 */
using UnityEngine;
using UnityEngine.UI;
using Cent.Tests.CharacterSuperstructure;
using Cent.Tests.Items;
using Vellezo.Cent.Common.Commands;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.Input.Triggers;
using Vellezo.Cent.Common.Input.Triggers.UI;
using Vellezo.Cent.Common.Management;
using Xunit;

namespace Cent.Tests.Common
{
    public class InputTests
    {
        /// <summary>
        /// A command that only counts its Execute calls, so a test can see how many times a trigger
        /// fired.
        /// </summary>
        public class CountedCommand : MonoBehaviour, ICommand
        {
            public int Runs;
            public void Execute() => Runs++;
        }

        /// <summary>
        /// One press and release takes two frames, with the key held during the first frame and
        /// released in the second.
        /// </summary>
        private static void Stroke(KeyCode key)
        {
            EngineHost.Press(key);
            EngineHost.Frame();
            EngineHost.Release(key);
            EngineHost.Frame();
        }

        [Fact]
        public void HotkeyRunsItsCommandExceptWhileLoading()
        {
            EngineHost.Reset();
            var signaller = EngineHost.Asset<LoadingSignaller>();
            var inhibitor = EngineHost.Asset<InputInhibitor>();
            var hotkey = EngineHost.Asset<Hotkey>(h => EngineHost.Set(h, "associatedKeyCode", KeyCode.Escape));
            // The tracker is wired to the inhibitor and provided through InputListenerBase first,
            // so the screen loaded next finds it when its listener starts.
            EngineHost.LoadObjects(() =>
            {
                var tracker = EngineHost.Set(new GameObject("Input").AddComponent<InputListenerTracker>(), "inhibitor", inhibitor);
                inhibitor.InitListening(new[] { signaller });
                tracker.Init();
                InputListenerBase.Provide(tracker);
            });
            // Assigned inside the load callback; it is read only after that callback has run.
            CountedCommand command = null;
            EngineHost.LoadObjects(() =>
            {
                var screen = new GameObject("Screen");
                var listener = screen.AddComponent<InputListenerExclusive>();
                command = screen.AddComponent<CountedCommand>();
                var trigger = EngineHost.Set(screen.AddComponent<KeyTriggerCommandExecutor>(), "listener", listener);
                EngineHost.Set(trigger, "associatedHotkey", hotkey);
            });
            // Lets the loaded objects run their startup before any key is sent.
            EngineHost.Frame(3);

            Stroke(KeyCode.Escape);
            Stroke(KeyCode.Space);
            // Escape ran the command once, and Space, which is not the hotkey, added nothing.
            Assert.Equal(1, command.Runs);

            // While loading is signalled the inhibitor blocks input, so the count stays at 1.
            signaller.SignalLoading();
            Stroke(KeyCode.Escape);
            Assert.Equal(1, command.Runs);

            signaller.SignalLoadingFinished();
            Stroke(KeyCode.Escape);
            // After loading finishes the same hotkey works again.
            Assert.Equal(2, command.Runs);
        }

        [Fact]
        public void EscapeClicksTheBackButtonOnlyWhileItIsInteractable()
        {
            EngineHost.Reset();
            Scene.Input();
            // The back-button trigger gets its own exclusive listener, and the test keeps the
            // Button found beneath it.
            var button = Scene.Make<KeyTriggerBackButton>(t => t.With("listener", t.gameObject.AddComponent<InputListenerExclusive>())).GetComponentInChildren<Button>();
            int clicks = 0;
            button.onClick.AddListener(() => clicks++);
            EngineHost.Frame(3);

            // Disabled, as a view disables its close button until its animations end.
            button.interactable = false;
            Stroke(KeyCode.Escape);
            Assert.Equal(0, clicks);
            button.interactable = true;
            // The same stroke now reaches the button exactly once.
            Stroke(KeyCode.Escape);
            Assert.Equal(1, clicks);
        }
    }
}
