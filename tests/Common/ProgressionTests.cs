/*
 * Tests a radial progression display. Its interval is set to 0–120 and it is asked to show 30. The
 * test then runs the engine until the completion event fires and checks the fill amount against
 * the number of completions.
 */
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Xunit;

namespace Cent.Tests.Common
{
    public class ProgressionTests
    {
        [Fact]
        public void RadialFillsToItsShareOfTheMaximumThenTellsItsDepictionIsCompleted()
        {
            EngineHost.Reset();
            DepictedProgressionRadial radial = null;
            Image fill = null;
            // The loader wires the fill image and a shared duration of 0.2 by field name before
            // the objects wake.
            EngineHost.LoadObjects(() =>
            {
                radial = new GameObject("Radial").AddComponent<DepictedProgressionRadial>();
                EngineHost.Set(radial, "imgProgression", fill = Build.Child<Image>(radial, "Fill"));
                EngineHost.Set(radial, "depictionDuration", EngineHost.Asset<SharedFloat>(f => EngineHost.Set(f, "value", 0.2f)));
            });
            int completed = 0;
            // Counting the event calls, rather than flagging them, lets the final assert prove the
            // event fired exactly once.
            radial.DepictionCompleted += (s, e) => completed++;
            radial.InitInterval(0, 120);

            radial.StartCoroutine(radial.DepictCurrentValue(30));
            Assert.True(EngineHost.RunUntil(() => completed > 0, 60));
            // 30 out of an interval of 0 to 120 is a quarter, so the fill ends at 0.25.
            Assert.Equal((0.25f, 1), (fill.fillAmount, completed));
        }
    }
}
