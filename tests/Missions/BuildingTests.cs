/*
 * Tests building missions end to end. Launch wires a building configuration, a single work "wall",
 * a view prefab and a factory, then starts the work from Lua as a dialogue would. The tests click
 * through turns with MissionScene.NextTurn. Sfx hooks a real AudioSource into the audio service so
 * the hammer sound can be seen playing. One test spends production on quality and pushes to finish
 * early, checking opinions, engineering and the global variables; the other runs out of turns and
 * checks the warning and Caesar's penalty.
 */
using System.Collections.Generic;
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using Vellezo.Cent.Audio;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Building;
using Vellezo.Cent.CharacterSuperstructure.Building.Database;
using Vellezo.Cent.CharacterSuperstructure.UI.Building;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Localization;
using Xunit;
using static Cent.Tests.Missions.MissionScene;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions;
using PixelCrushers.DialogueSystem;

namespace Cent.Tests.Missions
{
    public class BuildingTests
    {
        /// <summary>
        /// 4 turns for a target of 100 with a base production per turn and no stat part (the century's stats sit near
        /// 50); the engineering roll always fails, so each turn gives its minimum. Quality costs all generic
        /// production at engineering 0; the first push gives discipline and endurance's average (40) in full. A dialogue's Lua
        /// LaunchBuilding launches the work "wall".
        /// </summary>
        private static BuildingView Launch(GameWorld w, int baseProduction)
        {
            // Besides the summary's values, the tests count on duration 4, earlyFinishReward 5 for
            // finishing before the last turn, and unfinishedPenalty from 4 to 12, which scales
            // with how much is missing.
            var settings = EngineHost.Asset<BuildingMainConfiguration>(c => c.With("duration", 4).With("baseTurnProduction", baseProduction).With("strengthDivisor", 1000)
                .With("moraleDecipherer", Wire.Asset<MoraleDecipherer>()).With("fatigueDecipherer", Wire.Asset<FatigueDecipherer>()).With("engineeringRollDifficulty", 200)
                .With("superiorQualitySettings", EngineHost.Asset<QualityConfiguration>(q => q.With("bottomEngineering", 20).With("bottomEngineeringProductionFactor", 0.5f)
                    .With("middleEngineering", 60).With("middleEngineeringProductionFactor", 0.75f).With("topEngineering", 100).With("topEngineeringProductionFactor", 1f)
                    .With("quadrantCoefficientFirst", 1f).With("quadrantCoefficientSecond", 0.75f).With("quadrantCoefficientThird", 0.5f).With("quadrantCoefficientFourth", 0.25f)))
                .With("pushTroopOpinion", -2).With("pushTroopOpinionMax", -5).With("pushFullEfficiencyUses", 2).With("pushFullEfficiencyStep", 10)
                .With("pushEfficiencyLoss", 0.5f).With("pushEfficiencyMinimum", 0.25f)
                .With("earlyFinishReward", 5).With("unfinishedPenalty", new MinMaxInt(4, 12)).With("qualityReward", new MinMaxInt(2, 10)));
            // One work, wall, whose difficulty sets the production target of 100 that both tests
            // measure against.
            var wall = EngineHost.Asset<BuildingWork>(b => b.With("id", "wall").With("description", new LocalizableText("Raise the wall"))
                .With("difficulty", EngineHost.Asset<BuildingDifficulty>(d => d.With("productionTarget", 100).With("description", new LocalizableText("hard"))
                    .With("improvementLimit", 50).With("qualityRequirement", 10))));
            // The database holds only this work, so LaunchBuilding("wall") finds it by its id.
            Wire.Asset<BuildingDatabase>(d => d.With("buildingWorks", new List<BuildingWork> { wall }));
            // The xp change template puts the signed amount where VAL stands, which yields the
            // "+10 xp" and "-8 xp" log lines.
            ItemAssets.Keys(Wire.Asset<BuildingMessageSet>()).With("xpChangeTemplate", new LocalizableText("VAL xp"));
            var view = View<BuildingView>(v =>
            {
                // Depicted makes a progression slider as a scene object and parents it under the
                // given part, without keeping its world position. It covers the four sliders that
                // the prefab wiring cannot guess.
                DepictedProgressionSlider Depicted(Component parent, string name)
                {
                    var depicted = Wire.SceneObject<DepictedProgressionSlider>(name);
                    depicted.transform.SetParent(parent.transform, false);
                    return depicted;
                }
                v.With("qualityDisplay", Depicted(v, "qualityDisplay"));
                var production = Part<ProductionDisplay>(v, "productionDisplay");
                foreach (string control in new[] { "ctrProduction", "ctrNextTurnMin", "ctrNextTurnMax" })
                {
                    production.With(control, Depicted(production, control));
                }
            });
            // The hammer clip is what the Sfx source is seen playing after a turn.
            Wire.Asset<AudioEvent>(e => e.With("clip", new AudioClip { name = "hammer" }));
            // globalVarsWrapper is the world's Vars, where the tests later read
            // BuildingLastSucceeded and BuildingLastQuality.
            Wire.Asset<BuildingFactory>(f => f.With("viewPrefab", view).With("mainSettings", settings).With("globalVarsWrapper", w.Vars));
            // LuaBuilding is loaded as a scene object first, because the Lua call below goes
            // through it.
            EngineHost.LoadObjects(() => Wire.SceneObject<LuaBuilding>());
            Lua.Run("LaunchBuilding(\"wall\")", allowExceptions: true);
            // The launch must make exactly one view; Single fails the test otherwise.
            return EngineHost.All<BuildingView>().Single();
        }

        private static AudioSource Sfx()
        {
            // The source is made inside LoadObjects and captured, so the caller can check its clip
            // and whether it is playing; the music player is left null.
            AudioSource source = null;
            EngineHost.LoadObjects(() => source = new GameObject("Sfx").AddComponent<AudioSource>());
            Wire.Asset<AudioService>().InitPlayers(null, new AudioWrapperSfx(source, "volumeSfx"));
            return source;
        }

        [Fact]
        public void ABuildingBuiltWithQualityThenPushedEndsEarlyWithItsRewardsAndLastResultInTheGlobalVars()
        {
            var w = Make();
            var sfx = Sfx();
            // The 300 xp gives troop opinion room to fall by the 5 that the two pushes cost.
            w.Player.GetOpinions().Troop.ModifyXp(300);
            int troop = Xp(w.Player.GetOpinions().Troop);
            int caesar = Xp(w.Player.GetOpinions().Caesar);
            var view = Launch(w, 40);
            // Waits up to 600 frames for the main panel to accept input before the first toggle is
            // touched.
            EngineHost.RunUntil(() => Part<CanvasGroup>(view, "cgMain").interactable, 600);
            Assert.Contains("Raise the wall", Lines());

            // Turn 1 goes entirely to quality.
            EngineHost.Toggle(Toggle(view, "tglQuality"), true);
            NextTurn(view);
            // A turn plays the hammer clip through the effects source.
            Assert.Equal(("hammer", true), (sfx.clip.name, sfx.isPlaying));
            EngineHost.Toggle(Toggle(view, "tglQuality"), false);
            // Turns 2 and 3 are pushed, with quality off.
            EngineHost.Toggle(Toggle(view, "tglPush"), true);
            NextTurn(view);
            NextTurn(view);

            // Quality 40 (all of turn 1), then 40 + 40 and 40 + 20 (the second push at half efficiency): done on turn 3.
            Assert.Equal(troop - 2 - 3, Xp(w.Player.GetOpinions().Troop));
            // Caesar's opinion gains 10 in all: the earlyFinishReward of 5 and 5 more, matching
            // the "+10 xp" log line.
            Assert.Equal(caesar + 5 + 5, Xp(w.Player.GetOpinions().Caesar));
            // Finishing the work raised the century's engineering potential to 1.
            Assert.Equal(1, w.Century.GetCenturySpecificSkillsLevelable().LevelableEngineering.PotentialValue);
            Assert.Equal((true, 0.4f), (w.Vars.BuildingLastSucceeded, w.Vars.BuildingLastQuality));
            Assert.Contains("+10 xp", Lines());
        }

        [Fact]
        public void ABuildingLeftUnfinishedWarnsOnItsLastTurnAndCostsCaesarsOpinionByWhatIsMissing()
        {
            var w = Make();
            Sfx();
            w.Player.GetOpinions().Caesar.ModifyXp(300);
            int caesar = Xp(w.Player.GetOpinions().Caesar);
            // A base of 10 over 4 turns can reach only 40 of the 100.
            var view = Launch(w, 10);
            for (int turn = 1; turn <= 3; turn++)
            {
                NextTurn(view);
            }
            // After three turns, 30 is done and 70 is missing with one turn of 10 left, so the
            // impossible marker shows.
            Assert.True(Part<UnityEngine.UI.Image>(view, "imgImpossible").gameObject.activeSelf);
            NextTurn(view);

            // 40 of 100: 60% of the way from 4 to 12, rounded down.
            Assert.Equal(caesar - 8, Xp(w.Player.GetOpinions().Caesar));
            // A failed work records no quality.
            Assert.Equal((false, 0f), (w.Vars.BuildingLastSucceeded, w.Vars.BuildingLastQuality));
            Assert.Contains("-8 xp", Lines());
        }
    }
}
