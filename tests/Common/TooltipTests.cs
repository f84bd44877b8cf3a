using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.Common
{
    public class TooltipTests
    {
        [Fact]
        public void HoverOpensTheTooltipAfterItsDelayAndLeavingClosesIt()
        {
            EngineHost.Reset();
            LocalizableTextRoot.Provide(new LocalizerNull());
            var channel = EngineHost.Asset<TooltipContainerChannel>();
            var timing = EngineHost.Asset<TooltipTimingConfiguration>(t => EngineHost.Set(t, "delay", 0.5f));
            var prefab = EngineHost.Prefab(() =>
            {
                var tooltip = new GameObject("Tooltip").AddComponent<DescriptiveTooltip>();
                EngineHost.Set(tooltip, "txtTitle", Build.Child<TextMeshProUGUI>(tooltip, "Title"));
                return EngineHost.Set(tooltip, "txtDescription", Build.Child<TextMeshProUGUI>(tooltip, "Description")).gameObject;
            });
            GameObject target = null;
            EngineHost.LoadObjects(() =>
            {
                var canvas = new GameObject("Canvas").AddComponent<Canvas>();
                EngineHost.Set(EngineHost.Set(canvas.gameObject.AddComponent<TooltipContainer>(), "tooltipChannel", channel), "canvas", canvas);
                target = new GameObject("Shield");
                var strategy = EngineHost.Set(target.AddComponent<TooltipStrategySimple>(), "tooltipPrefab", prefab.GetComponent<DescriptiveTooltip>());
                EngineHost.Set(EngineHost.Set(strategy, "tooltipTitle", new LocalizableText("Scutum")), "tooltipContent", new LocalizableText("Blocks blows"));
                target.AddComponent<TooltipLauncher>();
                EngineHost.Set(EngineHost.Set(target.AddComponent<HoverTooltipTrigger>(), "timingSettings", timing), "tooltipCommunicator", channel);
            });

            EngineHost.Hover(target);
            EngineHost.Frame(15);
            Assert.DoesNotContain("Blocks blows", EngineHost.Screen());
            EngineHost.Frame(20);
            Assert.Contains("Scutum", EngineHost.Screen());
            Assert.Contains("Blocks blows", EngineHost.Screen());

            EngineHost.Unhover(target);
            EngineHost.Frame();
            Assert.DoesNotContain("Blocks blows", EngineHost.Screen());
        }
    }
}
