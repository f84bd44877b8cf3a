/*
 * Builds tutorial assets and a TutorialView prefab in code, then drives them. Section, Page and
 * Factory wrap LocalizableTexts into sections, pages and a TutorialFactory, and each factory gets
 * a freshly built view prefab. That prefab carries a fade-out on close, a page counter, a page
 * container, a section-display prefab and Next, Prev and Close buttons, each named after its
 * field. The first test opens the tutorial twice from a trigger button, pages forward and closes
 * it each time. The second checks that the battle-stats page creates one visual for every section,
 * in field order.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Tutorial;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Tutorial;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.Common
{
    public class TutorialTests
    {
        /// <summary>
        /// The visual is optional; plain pages pass none.
        /// </summary>
        private static TutorialSection Section(string text, TutorialVisual visual = null) =>
            EngineHost.Asset<TutorialSection>(s => EngineHost.Set(EngineHost.Set(s, "text", new LocalizableText(text)), "visualPrefab", visual));

        /// <summary>
        /// A standard page holding a single text section.
        /// </summary>
        private static TutorialPage Page(string text) => EngineHost.Asset<TutorialPageStandard>(p => EngineHost.Set(p, "sections", new[] { Section(text) }));

        /// <summary>
        /// Each factory gets its own view prefab built by ViewPrefab.
        /// </summary>
        private static TutorialFactory Factory(params TutorialPage[] pages) => EngineHost.Asset<TutorialFactory>(f => EngineHost.Set(EngineHost.Set(f, "viewPrefab", ViewPrefab()),
            "tutorialContent", EngineHost.Asset<TutorialContent>(c => EngineHost.Set(c, "pages", pages))));

        /// <summary>
        /// Section displays put their visual under their own transform, and the view fades out via
        /// Build.FadeOut when it closes.
        /// </summary>
        private static TutorialView ViewPrefab()
        {
            var sectionPrefab = EngineHost.Prefab(() =>
            {
                var display = new GameObject("Section").AddComponent<TutorialSectionDisplay>();
                EngineHost.Set(display, "visualContainer", display.transform);
                return EngineHost.Set(display, "txtSection", Build.Child<TextMeshProUGUI>(display, "Text")).gameObject;
            });
            return EngineHost.Prefab(() =>
            {
                var view = new GameObject("TutorialView").AddComponent<TutorialView>();
                Build.FadeOut(view);
                var counter = Build.Child<CurrentMaxDisplay>(view, "Counter");
                EngineHost.Set(EngineHost.Set(counter, "txtCurrentValue", Build.Child<TextMeshProUGUI>(counter, "Current")), "txtMaxValue", Build.Child<TextMeshProUGUI>(counter, "Max"));
                EngineHost.Set(view, "pageCounter", counter);
                EngineHost.Set(view, "pageContainer", Build.Child<ContainerTransform>(view, "Page"));
                EngineHost.Set(view, "sectionDisplayPrefab", sectionPrefab.GetComponent<TutorialSectionDisplay>());
                // Each button's GameObject is named after its field, which is how ViewButton finds
                // it later.
                foreach (string button in new[] { "btnNext", "btnPrev", "btnClose" })
                {
                    EngineHost.Set(view, button, Build.Child<Button>(view, button));
                }
                return view.gameObject;
            }).GetComponent<TutorialView>();
        }

        /// <summary>
        /// Single throws unless exactly one button has the name, so only one tutorial view may be
        /// open at a time.
        /// </summary>
        private static Button ViewButton(string name) => EngineHost.All<Button>().Single(b => b.name == name);

        [Fact]
        public void TutorialOpensOnItsTriggerShowsItsPagesClosesAndOpensAgain()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new LocalizerNull());
            var factory = Factory(Page("Form the line"), Page("Throw the pila"));
            TutorialContainer container = null;
            Button help = null;
            EngineHost.LoadObjects(() =>
            {
                container = new GameObject("TutorialContainer").AddComponent<TutorialContainer>();
                // The container starts inactive; closing the tutorial must make it inactive again.
                container.gameObject.SetActive(false);
                help = new GameObject("Help").AddComponent<TutorialTriggerButton>().GetComponent<Button>();
                var wrapper = help.gameObject.AddComponent<TutorialTriggerWrapper>();
                var launcher = EngineHost.Set(new GameObject("Launcher").AddComponent<TutorialLauncher>(), "factory", factory);
                EngineHost.Set(EngineHost.Set(launcher, "container", container), "triggerWrappers", new[] { wrapper });
            });

            // Running twice shows that a closed tutorial can be opened again from the same button.
            for (int launch = 0; launch < 2; launch++)
            {
                EngineHost.Click(help);
                Assert.Contains("Form the line", EngineHost.Screen());
                // On the first page Prev is disabled, and on the last page Next is disabled.
                Assert.False(ViewButton("btnPrev").interactable);

                EngineHost.Click(ViewButton("btnNext"));
                Assert.Contains("Throw the pila", EngineHost.Screen());
                Assert.DoesNotContain("Form the line", EngineHost.Screen());
                Assert.False(ViewButton("btnNext").interactable);

                EngineHost.Click(ViewButton("btnClose"));
                // Closing waits for the fade to finish, so the test steps up to 300 times until
                // the container turns inactive.
                Assert.True(EngineHost.RunUntil(() => !container.gameObject.activeSelf, 300));
                Assert.DoesNotContain("Throw the pila", EngineHost.Screen());
            }
        }

        [Fact]
        public void TheBattleStatsPageShowsEachSectionWithItsOwnVisual()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new LocalizerNull());
            // These are the page's section field names, in the order their visuals must appear.
            var names = new[] { "intro", "cohesion", "goal", "front", "frontDefense", "determination", "conclusion" };
            var page = EngineHost.Asset<TutorialPageBattleStats>(p =>
            {
                EngineHost.Set(p, "cohesivenessSettings", EngineHost.Asset<CohesivenessConfiguration>());
                foreach (string name in names)
                {
                    // Every visual prefab is named after its field, so the check below can tell
                    // which one was created where.
                    EngineHost.Set(p, name, Section(name, EngineHost.Prefab(() => new GameObject(name).AddComponent<TutorialVisual>().gameObject).GetComponent<TutorialVisual>()));
                }
            });
            var factory = Factory(page);
            EngineHost.LoadObjects(() => factory.MakeController(new GameObject("TutorialContainer").AddComponent<TutorialContainer>()));
            // Instances get Unity's "(Clone)" suffix, and their order must match the field order.
            Assert.Equal(names.Select(n => n + "(Clone)"), EngineHost.All<TutorialVisual>().Select(v => v.name));
        }
    }
}
