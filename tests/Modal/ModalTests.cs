/*
 * Drives the modal alert and confirm screens through the engine host and checks what each one
 * shows and runs. Each test resets the host first. It then builds its views, prefabs or factory
 * assets by setting their fields by name with EngineHost.Set, which returns the object it was
 * given, so calls can nest and chain. The tests read screens as text from EngineHost.Screen, find
 * buttons by GameObject name and click them, and use EngineHost.Frame to advance time so that
 * delays and button locks can run out.
 */
using System.Linq;
using Cent.Tests.Common;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Alerts;
using Vellezo.Cent.Modal.Confirms;
using Vellezo.Cent.Modal.UI.Alerts;
using Vellezo.Cent.Modal.UI.Confirms;
using Xunit;

namespace Cent.Tests.Modal
{
    public class ModalTests
    {
        /// <summary>
        /// Single throws when no button or more than one button has the name, so each test keeps
        /// its button names unique among the live objects: the popup in the text test uses Save and
        /// Back so that Ok and Cancel stay unique.
        /// </summary>
        private static Button Named(string name) => EngineHost.All<Button>().Single(b => b.name == name);

        /// <summary>
        /// Builds the scene's alert view under a Panel child and wires its panel, message text and
        /// continue button. Alerts sent through AlertDispatcher afterwards are expected to show up
        /// on this view.
        /// </summary>
        private static AlertView AlertScreen()
        {
            AlertView view = null;
            // The view is made inside LoadObjects and captured through the local, so the method
            // returns the live instance.
            EngineHost.LoadObjects(() =>
            {
                view = new GameObject("Alerts").AddComponent<AlertView>();
                var panel = Build.Child<CanvasGroup>(view, "Panel");
                EngineHost.Set(view, "alertPanel", panel.gameObject);
                EngineHost.Set(view, "txtMessage", Build.Child<TextMeshProUGUI>(panel, "Message"));
                EngineHost.Set(view, "btnContinue", Build.Child<Button>(panel, "Continue"));
            });
            return view;
        }

        /// <summary>
        /// An option-name asset whose id is the given string. Two assets made with the same
        /// OptionName object share one stored option state, as the confirm test shows.
        /// </summary>
        private static OptionName OptionName(string id) => EngineHost.Asset<OptionName>(n => EngineHost.Set(n, "id", id));

        /// <summary>
        /// The factory clones this prefab for each confirm it shows, so it holds the question, Ok,
        /// Cancel and Stop asking controls a confirm needs.
        /// </summary>
        private static ModalConfirmFactory ConfirmFactory()
        {
            var prefab = EngineHost.Prefab(() =>
            {
                var view = new GameObject("Confirm").AddComponent<ModalConfirmView>();
                EngineHost.Set(view, "txtQuestion", Build.Child<TextMeshProUGUI>(view, "Question"));
                EngineHost.Set(view, "btnOk", Build.Child<Button>(view, "Ok"));
                EngineHost.Set(view, "btnCancel", Build.Child<Button>(view, "Cancel"));
                // Set returns the view, so .gameObject is the prefab's root object, which is the
                // value the lambda has to return.
                return EngineHost.Set(view, "tglStopShowing", Build.Child<Toggle>(view, "Stop asking")).gameObject;
            });
            return EngineHost.Asset<ModalConfirmFactory>(f => EngineHost.Set(f, "confirmPrefab", prefab.GetComponent<ModalConfirmView>()));
        }

        /// <summary>
        /// The inner Set returns d, so the outer call sets a second field on the same asset. A null
        /// stopOption leaves the confirm with no option that can stop it.
        /// </summary>
        private static ConfirmData Confirm(string question, OptionName stopOption) =>
            EngineHost.Asset<ConfirmData>(d => EngineHost.Set(EngineHost.Set(d, "question", new LocalizableText(question)), "stopShowingOption", stopOption));

        [Fact]
        public void DispatchedAlertsAreShownInTurnAndContinueRunsTheirAction()
        {
            EngineHost.Reset();
            AlertScreen();
            int continued = 0;
            // Three messages share one action and a 1f display time, followed by a lone message
            // with the defaults. After one frame the screen shows the array's last entry, with
            // Continue not yet clickable.
            AlertDispatcher.Dispatch(new[] { "The camp is attacked", "", "Arm the men" }, () => continued++, 1f);
            AlertDispatcher.Dispatch("Supplies are low");
            EngineHost.Frame();

            Assert.Contains("Arm the men", EngineHost.Screen());
            Assert.Contains("[Continue] (off)", EngineHost.Screen());
            // Sixty-one frames are expected to outlast the 1f lock that kept Continue off. The
            // click then runs the shared action once.
            EngineHost.Frame(61);
            EngineHost.Click(Named("Continue"));
            Assert.Equal(1, continued);
            // One frame after the click, the queued second alert replaces the first. That alert
            // has no lock, so it can be dismissed at once.
            EngineHost.Frame();
            Assert.Contains("Supplies are low", EngineHost.Screen());
            Assert.DoesNotContain("Arm the men", EngineHost.Screen());

            EngineHost.Click(Named("Continue"));
            Assert.DoesNotContain("Supplies are low", EngineHost.Screen());
        }

        [Fact]
        public void ConfirmRunsTheChosenAnswerAndIsSkippedOnceItsOptionStopsIt()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new LocalizerNull());
            ModalConfirmFactory factory = ConfirmFactory();
            OptionName stopName = OptionName("stopConfirmBuy");
            ConfirmData buy = Confirm("Buy the gladius?", stopName);
            int ok = 0, cancel = 0;

            // Each pass opens a fresh confirm and answers it, so Cancel and Ok each run only their
            // own action: ok and cancel each end at 1.
            foreach (string answer in new[] { "Cancel", "Ok" })
            {
                factory.MakeModalConfirm(new ConfirmInitializer(buy) { OkAction = () => ok++, CancelAction = () => cancel++ });
                Assert.Contains("Buy the gladius?", EngineHost.Screen());
                EngineHost.Click(Named(answer));
                Assert.DoesNotContain("Buy the gladius?", EngineHost.Screen());
            }
            Assert.Equal((1, 1), (ok, cancel));

            factory.MakeModalConfirm(new ConfirmInitializer(buy) { OkAction = () => ok++ });
            // Ticking Stop asking and answering Ok runs OkAction (ok becomes 2) and turns on the
            // option named stopConfirmBuy. An OptionOnOff made afterwards over that same name
            // reads it as enabled.
            EngineHost.Toggle(EngineHost.All<Toggle>().Single(), true);
            EngineHost.Click(Named("Ok"));
            var tradingOption = EngineHost.Asset<OptionOnOff>(o => EngineHost.Set(o, "optionName", stopName));
            Assert.True(factory.IsConfirmStopped(buy));
            Assert.True(tradingOption.IsEnabled());

            // A stopped confirm depends on the option's live state, so disabling it lets the
            // confirm be asked again.
            tradingOption.Disable();
            Assert.False(factory.IsConfirmStopped(buy));
            tradingOption.Enable();
            // With the option back on, the factory runs OkAction without showing the question, so
            // ok reaches 3 and nothing appears on screen.
            factory.MakeModalConfirm(new ConfirmInitializer(buy) { OkAction = () => ok++ });
            EngineHost.Frame();
            Assert.Equal(3, ok);
            Assert.DoesNotContain("Buy the gladius?", EngineHost.Screen());
        }

        [Fact]
        public void TextPopupReportsTheTypedTextAfterItsConfirm()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new LocalizerNull());
            ModalConfirmFactory factory = ConfirmFactory();
            var prefab = EngineHost.Prefab(() =>
            {
                var popup = new GameObject("SaveName").AddComponent<InputTextConfirm>();
                EngineHost.Set(popup, "inputField", Build.Child<TMP_InputField>(popup, "Name"));
                EngineHost.Set(popup, "btnOk", Build.Child<Button>(popup, "Save"));
                EngineHost.Set(popup, "btnCancel", Build.Child<Button>(popup, "Back"));
                EngineHost.Set(popup, "confirmData", Confirm("Overwrite the save?", null));
                return EngineHost.Set(popup, "confirmFactory", factory).gameObject;
            });
            string saved = null;
            var input = Object.Instantiate(prefab.GetComponent<InputTextConfirm>());
            input.InputConfirmed += (sender, name) => saved = name;
            // SetText only sets a starting value. The typed text replaces it, and the event later
            // reports Legio XIII.
            input.SetText("Legio X");
            input.SetAskConfirm(true);

            EngineHost.Type(EngineHost.All<TMP_InputField>().Single(), "Legio XIII");
            // With asking turned on, Save holds the result back (saved stays null) and opens the
            // popup's own confirm. That confirm has no stop option, so no toggle is active.
            EngineHost.Click(Named("Save"));
            Assert.Null(saved);
            Assert.Contains("Overwrite the save?", EngineHost.Screen());
            Assert.Empty(EngineHost.All<Toggle>().Where(t => t.gameObject.activeInHierarchy));
            // Confirming reports the typed name and removes the popup entirely.
            EngineHost.Click(Named("Ok"));
            Assert.Equal("Legio XIII", saved);
            Assert.Empty(EngineHost.All<InputTextConfirm>());
        }

        [Fact]
        public void CounselIsShownOnceAfterItsDelay()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new LocalizerNull());
            AlertScreen();
            var enabled = Common.OptionsTests.Option("counselCamp", true);
            var publisher = EngineHost.Asset<CounselAlertPublisher>(p =>
            {
                EngineHost.Set(p, "counselContent", new[] { new LocalizableText("Mind the morale") });
                EngineHost.Set(p, "counselEnableOption", enabled);
                EngineHost.Set(p, "mandatoryDisplayTime", EngineHost.Asset<SharedFloat>());
            });
            CounselTrigger trigger = null;
            EngineHost.LoadObjects(() =>
            {
                trigger = EngineHost.Set(new GameObject("Counsel").AddComponent<CounselTrigger>(), "counselPublisher", publisher);
                // The trigger's counsel delay is 1f. The test expects 30 frames to fall short of
                // it and 65 frames to pass it.
                EngineHost.Set(trigger, "counselDelay", 1f);
            });

            trigger.RequestCounsel();
            EngineHost.Frame(30);
            Assert.DoesNotContain("Mind the morale", EngineHost.Screen());
            EngineHost.Frame(35);
            Assert.Contains("Mind the morale", EngineHost.Screen());
            EngineHost.Click(Named("Continue"));

            // A second request after the counsel was dismissed shows nothing even after 70 frames,
            // so the counsel is shown only once.
            trigger.RequestCounsel();
            EngineHost.Frame(70);
            Assert.DoesNotContain("Mind the morale", EngineHost.Screen());
        }
    }
}
