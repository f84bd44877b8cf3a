/*
 * Tests foraging missions from launch to their final reward or penalty. Elem builds the selectable
 * distance, risk and disposition entries. Settings assembles a configuration whose intellect
 * difficulty decides whether the collective check passes. Launch registers the mission "river"
 * with its ambushes and view and starts it through Lua. The tests choose options with Choose,
 * advance with MissionScene.NextTurn, and read the supplies slider, the log lines and the player's
 * opinions, traits and morale.
 */
using System.Collections.Generic;
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Foraging;
using Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes;
using Vellezo.Cent.CharacterSuperstructure.Foraging.Database;
using Vellezo.Cent.CharacterSuperstructure.UI.Foraging;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Localization;
using Xunit;
using static Cent.Tests.Missions.MissionScene;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions;
using PixelCrushers.DialogueSystem;

namespace Cent.Tests.Missions
{
    public class ForagingTests
    {
        /// <summary>
        /// Builds a selection entry of type T with its id, default flag, display name and one
        /// description (the name plus " info"). It then sets any further fields by name, in the
        /// given order.
        /// </summary>
        private static T Elem<T>(short id, string name, bool isDefault, params (string field, object value)[] values) where T : ForagingSelectionElem => EngineHost.Asset<T>(e =>
        {
            e.With("id", id).With("isDefault", isDefault).With("elemName", new LocalizableText(name)).With("descriptions", new[] { new LocalizableText(name + " info") });
            foreach (var (field, value) in values)
            {
                e.With(field, value);
            }
        });

        /// <summary>
        /// 3 turns, 20 supplies sufficient of 60. Near (10 supplies, discontent +4) safe (no ambush) fair by default; bold
        /// doubles supplies, always ambushes, discontent +6; harsh costs 5 humanitas xp and finds nothing. The century's
        /// checks pass (x1.5) unless intellectDifficulty is out of reach (x0.5); a present centurion always finds 5.
        /// </summary>
        private static ForagingConfiguration Settings(int intellectDifficulty) => EngineHost.Asset<ForagingConfiguration>(c => c
            .With("targetSufficient", 20).With("targetMax", 60).With("turns", 3).With("ambushCooldownDuration", 1)
            .With("distances", EngineHost.Asset<DistanceConfigurationGroup>(g => g.With("distances", new[] {
                Elem<DistanceConfiguration>(1, "near", true, ("baseSupplies", 10), ("discontentVariation", 4), ("ambushRiskMultiplier", 1f)) })))
            .With("risks", EngineHost.Asset<RiskConfigurationGroup>(g => g.With("risks", new[] { Elem<RiskConfiguration>(1, "safe", true, ("suppliesMultiplier", 1f)),
                Elem<RiskConfiguration>(2, "bold", false, ("suppliesMultiplier", 2f), ("ambushRisk", 1f), ("discontentVariation", 6)) })))
            .With("dispositions", EngineHost.Asset<DispositionConfigurationGroup>(g => g.With("dispositions", new[] {
                Elem<DispositionConfiguration>(1, "fair", true, ("suppliesMultiplier", 1f), ("individualCheckActivationMultiplier", 1f)),
                Elem<DispositionConfiguration>(2, "harsh", false, ("suppliesMultiplier", 1f), ("humanitasChange", -5)) })))
            .With("dispositionConflictSettings", EngineHost.Asset<DispositionConflictConfiguration>(d => d.With("maxConflict", 1).With("minMoraleLoss", -3).With("humanitasDivisor", 1)))
            .With("collectiveCheckSettings", EngineHost.Asset<CollectiveCheckConfiguration>(d => d.With("difficultyIntellect", intellectDifficulty).With("difficultyAwareness", -200)
                .With("suppliesMultiplierSuccess", 1.5f).With("suppliesMultiplierFailure", 0.5f)))
            .With("individualFindSettings", EngineHost.Asset<IndividualFindConfiguration>(d => d.With("difficulty", -200).With("weightIntellect", 1).With("weightAwareness", 1)
                .With("suppliesFound", 5).With("checkActivationProbabilityPrincipalis", 1f)))
            .With("discontentSettings", Wire.Use(EngineHost.Asset<DiscontentConfiguration>(d => d.With("discontentMax", 10).With("troopMoralePenalty", -5).With("troopOpinionPenalty", -20))))
            .With("moraleDecipherer", Wire.Asset<Vellezo.Cent.Characters.NonAbilities.MoraleDecipherer>()).With("fatigueDecipherer", Wire.Asset<Vellezo.Cent.Characters.NonAbilities.FatigueDecipherer>())
            .With("insufficientPenalty", -10).With("insufficientPenaltyMax", -10).With("sufficientBonus", 5).With("abundantBonusMax", 10));

        /// <summary>
        /// Makes an ambush that plays the given narration; the first test sets the
        /// centurion-required flag on the camp ambush only.
        /// </summary>
        private static Ambush Ambush(Narration narration, bool centurionRequired) => EngineHost.Asset<Ambush>(a => a.With("narration", narration).With("isCenturionRequired", centurionRequired));

        /// <summary>
        /// A coefficient of 1 leaves supplies and ambush risk unscaled; only its description shows
        /// on screen.
        /// </summary>
        private static MissionCoefficient Coefficient(string text) => EngineHost.Asset<MissionCoefficient>(m => m.With("coefficient", 1f).With("description", new LocalizableText(text)));

        /// <summary>The mission "river" in the foraging database, launched by a dialogue's Lua LaunchForaging; returns the view.</summary>
        private static ForagingView Launch(GameWorld w, ForagingConfiguration settings, params SelectableAmbush[] ambushes)
        {
            var mission = EngineHost.Asset<ForagingMission>(m => m.With("id", "river").With("description", new LocalizableText("Forage by the river"))
                .With("coefficientSupplies", Coefficient("plain fields")).With("coefficientAmbush", Coefficient("watchful locals"))
                .With("ambushes", EngineHost.Asset<AmbushSet>(s => s.With("ambushes", ambushes))));
            // The database holds only this mission, so LaunchForaging("river") finds it by its id.
            Wire.Asset<ForagingDatabase>(d => d.With("foragingMissions", new List<ForagingMission> { mission }));
            // PAR1, NAME and VAL are placeholders that the world's localizer fills, so "Found by
            // PAR1" becomes "Found by " plus the centurion's name.
            Wire.Asset<ForagingMessageSet>(s => s.With("individualFind", new LocalizableText("Found by PAR1")).With("humanitasChange", new LocalizableText("Humanitas PAR1"))
                .With("conflictedMoraleLoss", new LocalizableText("Conflicted")).With("discontentPenalty", new LocalizableText("Discontent"))
                .With("genericAlteration", new LocalizableText("NAME VAL")).With("genericAlterationXp", new LocalizableText("NAME VAL xp")));
            var view = View<ForagingView>(v =>
            {
                Part<Vellezo.Cent.Common.Management.GameContextDetector>(v, "gameContextDetector").gameObject.AddComponent<Context>();
                // The centurion presence toggle is built by hand and wrapped in a
                // FlagControlToggle; the first test finds it by the name "Centurion present" and
                // switches it off.
                var presence = new GameObject("Centurion present").AddComponent<Toggle>();
                presence.transform.SetParent(v.transform, false);
                v.With("fctCenturionPresence", presence.gameObject.AddComponent<FlagControlToggle>().With("toggle", presence));
                // Caesar's opinion change is logged as "Caesar" plus its signed value, for example
                // "Caesar +15" or "Caesar -13".
                Part<ForagingResultDisplay>(v, "resultDisplay").With("opinionChangeMessage", new LocalizableText("Caesar VAL"));
            });
            Wire.Asset<ForagingFactory>(f => f.With("viewPrefab", view).With("settings", settings));
            EngineHost.LoadObjects(() => Wire.SceneObject<LuaForaging>());
            Lua.Run("LaunchForaging(\"river\")", allowExceptions: true);
            return EngineHost.All<ForagingView>().Single();
        }

        [Fact]
        public void AForagingMissionRunsTurnByTurnWithFindsDiscontentAndAnAmbushToItsEnd()
        {
            var w = Make();
            var player = w.Player;
            // A humane centurion (humanitas 3) with troop opinion to lose.
            player.GetTraits().Humanitas.ModifyXp(300);
            player.GetOpinions().Troop.ModifyXp(300);
            var road = EngineHost.Asset<Narration>();
            var camp = EngineHost.Asset<Narration>();
            // Two ambushes of equal weight: the road one needs no centurion, and the camp one
            // does.
            var view = Launch(w, Settings(-200), new SelectableAmbush().With("weight", 1f).With("ambush", Ambush(road, false)),
                new SelectableAmbush().With("weight", 1f).With("ambush", Ambush(camp, true)));
            Assert.Contains("Forage by the river", Lines());

            // Near, safe, fair: 10 x 1.5 for the passed checks, and the centurion's find.
            NextTurn(view);
            // The slider under suppliesDisplay holds the running total of supplies.
            Slider supplies = view.transform.Find("suppliesDisplay/sldProgression").GetComponent<Slider>();
            Assert.Equal(15 + 5, supplies.value);
            Assert.Contains("Found by " + player.GetCharacter().Name, Lines());

            // Snapshots taken before the second turn, so its changes can be measured against them.
            int unitMorale = w.Century.GetUnit().Morale.BasicMorale;
            var optio = w.Century.GetCenturyPeople().Optio.Legionary.ContainedCharacter.NonAbilityStats.Morale;
            int optioMorale = optio.BasicMorale;
            int playerMorale = player.GetCharacter().NonAbilityStats.Morale.BasicMorale;
            int humanitas = Xp(player.GetTraits().Humanitas);
            int troopOpinion = Xp(player.GetOpinions().Troop);
            int conflict = player.GetTraits().Humanitas.GetLevel() + 3;
            Choose(view, "bold");
            Choose(view, "harsh");
            EngineHost.Toggle(Toggle(view, "Centurion present"), false);
            // Bold doubles the 15; discontent 4 + 10 tops out at 10: morale -5, and troop opinion -20 with the centurion
            // away; harsh costs 5 humanitas xp and, against humanitas 3, a morale loss of 3 + 3.
            NextTurn(view);
            // The earlier 20 plus this turn's doubled 15 make 50; there is no centurion find
            // because he is away.
            Assert.Equal(50, supplies.value);
            Assert.Equal((unitMorale - 5, optioMorale - 5, troopOpinion - 20), (w.Century.GetUnit().Morale.BasicMorale, optio.BasicMorale, Xp(player.GetOpinions().Troop)));
            Assert.Equal((playerMorale - conflict, humanitas - 5), (player.GetCharacter().NonAbilityStats.Morale.BasicMorale, Xp(player.GetTraits().Humanitas)));
            // The discontent penalty is reported in the log.
            Assert.Contains("Discontent", Lines());

            EngineHost.Click(Button(view, "btnAmbushLauncher"));
            // With the centurion away, only the road ambush, which does not require him, is
            // started; each narration counts its starts.
            Assert.Equal((1, 0), (road.Started, camp.Started));
            int caesar = Xp(player.GetOpinions().Caesar);
            // No ambush while it cools down; 80 supplies fill the 60: 5 for enough and 10 for the whole abundance.
            NextTurn(view);
            Assert.Equal(caesar + 15, Xp(player.GetOpinions().Caesar));
            Assert.Contains("Caesar +15", Lines());
            // After the third and last turn, the close button appears.
            Assert.True(Button(view, "btnClose").gameObject.activeSelf);
        }

        [Fact]
        public void FallingShortOfTheSufficientSuppliesLowersCaesarsOpinionByTheShortfall()
        {
            var w = Make();
            w.Player.GetOpinions().Caesar.ModifyXp(300);
            int caesar = Xp(w.Player.GetOpinions().Caesar);
            // An intellect difficulty of 200 fails the collective check, which halves the
            // supplies.
            var view = Launch(w, Settings(200));
            Choose(view, "harsh");
            for (int turn = 1; turn <= 3; turn++)
            {
                NextTurn(view);
            }

            // 3 failed checks of 5 supplies: 5 missing of 20, so -10 and a quarter of -10 rounded down.
            Assert.Equal(15, view.transform.Find("suppliesDisplay/sldProgression").GetComponent<Slider>().value);
            Assert.Equal(caesar - 13, Xp(w.Player.GetOpinions().Caesar));
            Assert.Contains("Caesar -13", Lines());
        }

        /// <summary>
        /// Finds the one selection toggle whose label text equals the given label and turns it on.
        /// Single fails if no toggle or several toggles match.
        /// </summary>
        private static void Choose(ForagingView view, string label) => EngineHost.Toggle(view.GetComponentsInChildren<ForagingSelectionToggle>()
            .Single(t => Part<TMPro.TMP_Text>(t, "txtSelectionLabel").text == label).Toggle, true);
    }
}
