/*
 * Exercises the training rules that sit under the camp screens. TrainingSlotsPile counts used
 * slots. WorkloadBasedTraining maps extra slots used minus optional slots left to a workload
 * value, and EducationTraining derives mind and humanitas gains from the same pile. Two scene
 * tests check how the leader's extra slot and the artillery plan reduce the troop's drill, on
 * screen and after a turn.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cent.Camp.Training.UI;
using Vellezo.Cent.Training;
using Xunit;

namespace Cent.Tests.Camp
{
    public class TrainingRuleTests
    {
        [Fact]
        public void TheWorkloadIsExtraSlotsUsedLessOptionalSlotsLeftAndEducationNeedsSpareTime()
        {
            EngineHost.Reset();
            // Six slots in all, one of them optional and one extra, so the fifth slot used takes
            // the optional one and the sixth the extra one.
            var slots = new TrainingSlotsPile(EngineHost.Asset<TrainingSlotsConfiguration>(c => c.With("total", 6).With("optional", 1).With("extra", 1)));
            // Workload levels: -1 gives 0, 0 gives 2, 1 gives 4; a negative raw value, such as
            // when the optional slot is still free, is not reported as negative.
            var workload = new WorkloadBasedTraining(CampScene.Progress((-1, 0), (0, 2), (1, 4)));
            var education = new EducationTraining(EngineHost.Asset<EducationProgress>(e => e.With("mentalProgress", 10).With("humanitasProgress", 4)
                .With("fullScheduleDivisor", 2).With("noEducationHumanitas", 5).With("noEducationTurns", 2)));
            (int, bool, int, int) Read() => (workload.ByWorkloadTraining(slots), education.IsUsable(slots), education.MindTraining(slots), education.HumanitasTraining(slots));

            // Four used: no extra slot and one optional left gives 0 - 1 = -1, hence a workload of
            // 0 and education at full 10 and 4.
            slots.UseSlots(4);
            Assert.Equal((0, true, 10, 4), Read());
            // The optional slot used: a full schedule halves education.
            slots.UseSlot();
            Assert.Equal((2, true, 5, 2), Read());
            // Six used: one extra slot and no optional left gives 1 - 0 = 1, a workload of 4, and
            // education becomes unusable.
            slots.UseSlot();
            Assert.Equal((4, false), (workload.ByWorkloadTraining(slots), education.IsUsable(slots)));
            // With noEducationTurns at 2, one turn without education costs nothing, and from the
            // second turn on humanitas loses the configured 5.
            Assert.Equal((0, -5, -5), (education.NoTrainingHumanitasPenalty(1), education.NoTrainingHumanitasPenalty(2), education.NoTrainingHumanitasPenalty(3)));
        }

        [Fact]
        public void ALeaderUsingAnExtraSlotDrillsTheTroopLessAndArtilleryCostsTheCenturyItsShare()
        {
            EngineHost.Reset();
            // Raises the artillery drill penalty to 40, which against the century's 80 men halves
            // its drill.
            var s = CampScene.Make(configure: c => Wire.Asset<ArtilleryPenaltyConfiguration>().With("maxDrillPenalty", 40f));
            var main = s.OpenTraining();
            var player = EngineHost.All<TrainingSelectionViewPlayer>().Single();
            CampScene.Regulate(player, "regulatorSword", 2);
            CampScene.Regulate(player, "regulatorStrength", 2);
            CampScene.Regulate(player, "regulatorJavelin", 2);
            // 20 points off for the extra slot, one back down for the leader's intellect of 40.
            Assert.Equal("79%", player.transform.Find("troopDrillEfficiencyDisplay/txtEfficiency").GetComponent<TMPro.TMP_Text>().text);
            EngineHost.Toggle(main.transform.Find("tabber/tglTroop").GetComponent<Toggle>(), true);
            var troop = EngineHost.All<TrainingSelectionViewTroop>().Single();
            CampScene.Regulate(troop, "regulatorSword", 2);
            CampScene.Regulate(troop, "regulatorStrength", 1);
            CampScene.Regulate(troop, "regulatorDrill", 1);
            EngineHost.Toggle(troop.transform.Find("regulatorArtillery/flagControl/toggle").GetComponent<Toggle>(), true);
            CampScene.Click(main, "btnClose");
            // Held before the turn so the same legionary's discipline can be read after it.
            var legionary = s.World.Century.GetCenturyPeople().GetAllLegionaries().First().TrainablePerson;

            CampTurnTests.NextTurn(s);
            // Drill discipline 10: a man's by 0.79, the century's also by half for artillery (a penalty of 40 over its 80 men).
            Assert.Equal((3, 7), (s.World.Century.GetSkillsLevelable().LevelableDiscipline.GetCurrentXp(), legionary.Skills.LevelableDiscipline.GetCurrentXp()));
            // Checked last so the numeric assertions report first if the turn both logs errors and
            // miscounts.
            Assert.Empty(s.Errors);
        }

        [Fact]
        public void ALeaderWhoseExtraSlotCostsMoreThanTheDrillDrillsTheTroopNotAtAll()
        {
            EngineHost.Reset();
            // At 1.5 per extra slot the single extra slot costs more than the whole drill.
            var s = CampScene.Make(configure: c => Wire.Asset<LeaderDrillPenaltyConfiguration>().With("penaltyPerExtraSlot", 1.5f));
            // An intellect of 41 adjusts nothing.
            s.World.Player.GetAttributesLevelable().LevelableIntellect.IncreaseBase();
            s.OpenTraining();
            var player = EngineHost.All<TrainingSelectionViewPlayer>().Single();
            CampScene.Regulate(player, "regulatorSword", 2);
            CampScene.Regulate(player, "regulatorStrength", 2);
            CampScene.Regulate(player, "regulatorJavelin", 2);
            // The penalty exceeds 100 percent, yet the display shows 0% rather than a negative
            // efficiency.
            Assert.Equal("0%", player.transform.Find("troopDrillEfficiencyDisplay/txtEfficiency").GetComponent<TMPro.TMP_Text>().text);
        }
    }
}
