/*
 * Tests whole camp turns on a scene from CampScene.Make. FillSlots opens the training screen,
 * raises sword and strength twice on both tabs, closes it and waits 60 frames. NextTurn clicks the
 * next-turn button and waits until the displayed turn number goes up by one. The first test checks
 * xp, pay, activity scores and a deterministic mini happening after one turn. The second checks
 * that random mini happenings skip the turn with a random happening cluster and appear once each.
 */
using System.Linq;
using UnityEngine;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Training.UI;
using Vellezo.Cent.Localization;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Xunit;

namespace Cent.Tests.Camp
{
    public class CampTurnTests
    {
        /// <summary>Fills every mandatory slot: sword and strength at 2 for the player and the troop.</summary>
        internal static void FillSlots(CampScene s)
        {
            // Applied in turn to the player's tab and then the troop's tab.
            static void Fill(TrainingSelectionView tab)
            {
                CampScene.Regulate(tab, "regulatorSword", 2);
                CampScene.Regulate(tab, "regulatorStrength", 2);
            }
            var main = s.OpenTraining();
            Fill(EngineHost.All<TrainingSelectionViewPlayer>().Single());
            // Switching to the troop toggle makes the troop's selection view the one found next.
            EngineHost.Toggle(main.transform.Find("tabber/tglTroop").GetComponent<UnityEngine.UI.Toggle>(), true);
            Fill(EngineHost.All<TrainingSelectionViewTroop>().Single());
            CampScene.Click(main, "btnClose");
            // Sixty frames pass after closing, before the caller goes on.
            EngineHost.Frame(60);
        }

        /// <summary>Passes the turn with the next-turn button and waits for its report.</summary>
        internal static void NextTurn(CampScene s)
        {
            // The expected text is the current number plus one, so "1" gives "2"; int.Parse throws
            // if the display does not show a plain integer.
            string next = (int.Parse(s.Find<TMPro.TMP_Text>("turnDisplay/txtTurnCurrent").text) + 1).ToString();
            CampScene.Click(s.View, "nextTurn/btnNextTurn");
            // RunUntil gives up after 600 frames, which fails the assertion if the turn never
            // advances.
            Assert.True(EngineHost.RunUntil(() => s.Find<TMPro.TMP_Text>("turnDisplay/txtTurnCurrent").text == next, 600));
        }

        [Fact]
        public void ATurnPassesOnceTheSlotsAreFilledTrainingEveryoneWithPayMiniHappeningsAndItsReport()
        {
            EngineHost.Reset();
            // A single deterministic mini happening whose condition holds by default and whose
            // consequence adds 3 morale and repeats "Spirits rise".
            var s = CampScene.Make(configure: c => Wire.Asset<MiniHappeningSets>().Deterministic.With("miniHappenings", new[] { Wire.New<MiniHappening>(m => m
                .With("description", new LocalizableText("A cart of wine arrives")).With("condition", Wire.New<CampScene.Condition>())
                .With("consequence", Wire.New<CampScene.Consequence>(q => { q.Morale = 3; q.Text = "Spirits rise"; }))) }));
            var player = s.World.Player;
            var legionary = s.World.Century.GetCenturyPeople().GetAllLegionaries().First().TrainablePerson;
            var sword = player.GetSkillsLevelable().LevelableShortSword;
            var strength = player.GetAttributesLevelable().LevelableStrength;
            // Six direct level-ups of both the player's sword and strength, with no xp involved.
            for (int i = 0; i < 6; i++)
            {
                sword.IncreaseLevelDirectly();
                strength.IncreaseLevelDirectly();
            }
            player.GetWage().YearlyBasicWage = 900;
            int cash = player.GetInventory().Money.Cash;
            // Before the slots are filled, the next-turn button is shown as off.
            Assert.Contains("[btnNextTurn] (off)", EngineHost.Screen());

            FillSlots(s);
            NextTurn(s);

            Assert.Empty(s.Errors);
            string screen = EngineHost.Screen();
            // Sword and strength at intensity 2 give 20 xp; six levels above potential and base the player's also decline by 2.
            Assert.Equal((18, 18, 20, 20), (sword.GetCurrentXp(), strength.GetCurrentXp(), s.World.Century.GetSkillsLevelable().LevelableShortSword.GetCurrentXp(),
                legionary.Skills.LevelableShortSword.GetCurrentXp()));
            // The first default turn carries the pay tag, so passing it pays the player.
            Assert.Equal(cash + 300, player.GetInventory().Money.Cash);
            Assert.Contains("Gaius Vellius Rufus is paid 300", screen);
            // Chores at intensity 0 decay by 2; administration gets 1 back by the centurion's rank.
            Assert.Equal(new[] { "-1", "-2", "-2" }, new[] { "administration", "nurturing", "duties" }.Select(a => s.Find<TMPro.TMP_Text>("activitiesView/" + a + "Display/txtScore").text));
            Assert.Contains("A cart of wine arrives", screen);
            Assert.Contains("Spirits rise", screen);
        }

        /// <summary>
        /// Joins the texts of the active mini-happening labels with "|"; when none are shown, the
        /// result is the empty string.
        /// </summary>
        private static string MiniHappenings(CampScene s) => string.Join("|", s.View.transform.Find("miniHappeningDisplay").GetComponentsInChildren<TMPro.TMP_Text>()
            .Where(t => t.isActiveAndEnabled).Select(t => t.text));

        [Fact]
        public void RandomMiniHappeningsSkipATurnWithARandomHappeningAndStopAtTheirRepeatLimit()
        {
            EngineHost.Reset();
            // Four turns, where only the second has a random cluster, and its one happening
            // ("omen") cannot happen. Two random mini happenings are made, each with a repeat
            // limit of 1.
            var s = CampScene.Make(turns: c => new[] { c.Turn(), c.Turn().With("randomHappenings", Wire.New<Vellezo.Cent.Camp.Happenings.RandomHappeningCluster>(r => r
                .With("availableHappenings", new[] { Wire.New<Vellezo.Cent.Camp.Happenings.RandomHappening>(h => h.With("happening", c.Happening("omen", c.Narrative, false))) }))),
                c.Turn(), c.Turn() }, configure: c => Wire.Asset<MiniHappeningSets>().Random.With("miniHappenings", new[] { "dice", "brawl" }.Select(id => Wire.New<MiniHappening>(m => m
                    .With("typeCode", id).With("repeatLimit", 1).With("description", new LocalizableText(id)).With("condition", Wire.New<CampScene.Condition>())
                    .With("consequence", Wire.New<CampScene.Consequence>(q => q.Text = id + " done"))))));
            FillSlots(s);
            NextTurn(s);
            // On the turn with the random happening cluster, no random mini happening is shown.
            Assert.Equal("", MiniHappenings(s));
            NextTurn(s);
            string first = MiniHappenings(s);
            NextTurn(s);
            // Sorting makes the check independent of which mini happening is drawn first; with a
            // repeat limit of 1, each appears exactly once over the two turns.
            Assert.Equal(new[] { "brawl|brawl done", "dice|dice done" }, new[] { first, MiniHappenings(s) }.OrderBy(t => t));
            Assert.Empty(s.Errors);
        }
    }
}
