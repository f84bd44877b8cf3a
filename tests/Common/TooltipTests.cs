/*
 * Puts a DescriptiveTooltip prefab behind a hover trigger and checks its timing. Hoverable adds
 * the tooltip container on its own canvas, the launcher and a HoverTooltipTrigger with a delay,
 * and links the trigger and the container through one TooltipContainerChannel. The tooltip must
 * not show 15 frames into the hover, must show title and text once 35 frames have passed, and must
 * close one frame after the pointer leaves.
 */
using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.Common
{
    public class TooltipTests
    {
        /// <summary>What a scene gives a target whose strategy makes its tooltip: a canvas's tooltip container, the launcher and the hover trigger.</summary>
        internal static void Hoverable(GameObject target, float delay)
        {
            // Both the container and the trigger use this channel; it is their only link.
            var channel = EngineHost.Asset<TooltipContainerChannel>();
            var canvas = new GameObject("Canvas").AddComponent<Canvas>();
            EngineHost.Set(EngineHost.Set(canvas.gameObject.AddComponent<TooltipContainer>(), "tooltipChannel", channel), "canvas", canvas);
            target.AddComponent<TooltipLauncher>();
            var timing = EngineHost.Asset<TooltipTimingConfiguration>(t => EngineHost.Set(t, "delay", delay));
            EngineHost.Set(EngineHost.Set(target.AddComponent<HoverTooltipTrigger>(), "timingSettings", timing), "tooltipCommunicator", channel);
        }

        [Fact]
        public void HoverOpensTheTooltipAfterItsDelayAndLeavingClosesIt()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new LocalizerNull());
            // The prefab's Title and Description children get the strategy's two texts.
            var prefab = EngineHost.Prefab(() =>
            {
                var tooltip = new GameObject("Tooltip").AddComponent<DescriptiveTooltip>();
                EngineHost.Set(tooltip, "txtTitle", Build.Child<TextMeshProUGUI>(tooltip, "Title"));
                return EngineHost.Set(tooltip, "txtDescription", Build.Child<TextMeshProUGUI>(tooltip, "Description")).gameObject;
            });
            GameObject target = null;
            EngineHost.LoadObjects(() =>
            {
                target = new GameObject("Shield");
                // The strategy creates the tooltip from this prefab using the title and content
                // set next.
                var strategy = EngineHost.Set(target.AddComponent<TooltipStrategySimple>(), "tooltipPrefab", prefab.GetComponent<DescriptiveTooltip>());
                EngineHost.Set(EngineHost.Set(strategy, "tooltipTitle", new LocalizableText("Scutum")), "tooltipContent", new LocalizableText("Blocks blows"));
                Hoverable(target, 0.5f);
            });

            EngineHost.Hover(target);
            EngineHost.Frame(15);
            // Fifteen frames into the hover the 0.5 delay has not yet opened the tooltip.
            Assert.DoesNotContain("Blocks blows", EngineHost.Screen());
            EngineHost.Frame(20);
            // By 35 frames the tooltip is open, showing both its title and its description.
            Assert.Contains("Scutum", EngineHost.Screen());
            Assert.Contains("Blocks blows", EngineHost.Screen());

            EngineHost.Unhover(target);
            EngineHost.Frame();
            // Leaving closes it within one frame, with no delay.
            Assert.DoesNotContain("Blocks blows", EngineHost.Screen());
        }
    }
}
