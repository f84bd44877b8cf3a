/*
 * Covers OptionOnOff, which keeps its state in PlayerPrefs under its OptionName id, and
 * HintFactory, which shows hints from a RandomTextSelector depending on such an option. Option
 * builds fresh assets on each call, so the tests show that state moves between instances only
 * through the stored key. The hint test turns the factory off and on again to make it create a new
 * hint. It checks that the first text comes first, that both texts appear later, and that nothing
 * is shown once the option is off.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.Options;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.Common
{
    public class OptionsTests
    {
        /// <summary>
        /// Each call makes new assets, so two calls with the same id share only the PlayerPrefs
        /// entry.
        /// </summary>
        internal static OptionOnOff Option(string id, bool startAsEnabled)
        {
            var name = EngineHost.Asset<OptionName>(n => EngineHost.Set(n, "id", id));
            return EngineHost.Asset<OptionOnOff>(o => EngineHost.Set(EngineHost.Set(o, "optionName", name), "startAsEnabled", startAsEnabled));
        }

        [Fact]
        public void OptionStoresItsDefaultThenItsChangesUnderItsKey()
        {
            EngineHost.Reset();
            Assert.True(Option("autoTutorial", true).IsEnabled());
            // The first read with startAsEnabled true has already written 1 under the key.
            Assert.Equal(1, PlayerPrefs.GetInt("autoTutorial"));

            Option("autoTutorial", true).Disable();
            // A new instance created with startAsEnabled true still reads false, because the
            // stored 0 from Disable wins over its default.
            Assert.False(Option("autoTutorial", true).IsEnabled());
            // A key never written before falls back to its false default.
            Assert.False(Option("stopConfirm", false).IsEnabled());
        }

        [Fact]
        public void HintShowsTheFirstTextFirstThenRandomOnesAndNoneWhenItsOptionIsOff()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new LocalizerNull());
            // The factory picks later hints at random, so a generator is provided before it runs.
            RandomLocator.ProvideRandomGenerator(new UnityRandom());
            OptionOnOff showHints = Option("showHints", true);
            var texts = EngineHost.Asset<RandomTextSelector>(s => EngineHost.Set(s, "availableTexts", new[] { new LocalizableText("Drill daily"), new LocalizableText("Pay the troops") }));
            var prefab = EngineHost.Prefab(() =>
            {
                var hint = new GameObject("Hint").AddComponent<Hint>();
                return EngineHost.Set(hint, "txtHint", Build.Child<TextMeshProUGUI>(hint, "Text")).gameObject;
            });
            HintFactory factory = null;
            EngineHost.LoadObjects(() =>
            {
                var go = new GameObject("Hints");
                factory = EngineHost.Set(go.AddComponent<HintFactory>(), "hintContainer", go.AddComponent<ContainerTransform>());
                EngineHost.Set(EngineHost.Set(factory, "hintTextAvailable", texts), "hintPrefab", prefab.GetComponent<Hint>());
                // prefFirstHint names the key that records whether the first hint has been shown.
                EngineHost.Set(EngineHost.Set(factory, "optionShowHint", showHints), "prefFirstHint", "firstHintShown");
            });
            EngineHost.Frame(2);
            // The first hint shown is always the first text in the list.
            Assert.Contains("Drill daily", EngineHost.Screen());

            var shown = new HashSet<string>();
            for (int i = 0; i < 30; i++)
            {
                // Turning the factory off and on makes it produce another hint; Single below also
                // requires that only one hint exists each time.
                factory.enabled = false;
                factory.enabled = true;
                EngineHost.Frame(2);
                shown.Add(EngineHost.All<Hint>().Single().GetComponentInChildren<TMP_Text>().text);
            }
            // Over 30 re-enables both texts appeared at least once.
            Assert.Equal(2, shown.Count);

            showHints.Disable();
            factory.enabled = false;
            factory.enabled = true;
            EngineHost.Frame(2);
            // With showHints off, re-enabling produces no hint.
            Assert.Empty(EngineHost.All<Hint>());
        }
    }
}
