using Cent.Tests.Shared;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Features;
using Vellezo.Cent.Common.UI;
using Xunit;
using Xunit.Abstractions;
namespace Cent.Tests.CharacterSuperstructure
{
    public class Probe
    {
        private readonly ITestOutputHelper o;
        public Probe(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void World()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var main = (Vellezo.Cent.CharacterSuperstructure.Creation.PlayerCreationMain)typeof(PlayerCreationTests).GetMethod("Open", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { w, 2 });
            EngineHost.Click(Scene.Find<UnityEngine.UI.Button>(Scene.Get<Vellezo.Cent.CharacterSuperstructure.UI.Creation.AbilitiesAssignment.PlayerAbilitiesAssignmentView>(main), "btnContinue"));
            var features = Scene.Get<BonusFeaturesSelectionView>(main);
            var sel = features.GetComponentsInChildren<SelectableDetailedElement>();
            EngineHost.Hover(Scene.Find<HoverTrigger>(sel[2], "hoverTrigger").gameObject);
            o.WriteLine(Scene.Shown());
            o.WriteLine(Scene.Tree(Scene.Get<BonusFeatureDetail>(features).transform));
        }
    }
}
