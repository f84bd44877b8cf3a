/*
 * Drives a full camp training turn through the UI. Player and troop plans are set with regulators
 * and toggles, and one legionary is given a sword specialisation. The test then checks what one
 * call to CampTurnTests.NextTurn applies to the player, the century and two legionaries. A
 * temporary javelin raise shows that using the extra slot disables education, and undoing it
 * clears the warning before the turn runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Camp.Training.UI;
using Xunit;

namespace Cent.Tests.Camp
{
    public class TrainingPlanTests
    {
        /// <summary>
        /// Resolves the Toggle by a transform path relative to the given component; a mistyped path
        /// makes Find return null, so the test fails with a null reference rather than an
        /// assertion.
        /// </summary>
        private static void Toggle(Component root, string path, bool on) => EngineHost.Toggle(root.transform.Find(path).GetComponent<Toggle>(), on);

        /// <summary>
        /// Reads activeSelf, the object's own flag, so it reports the warning as shown even if a
        /// parent were inactive.
        /// </summary>
        private static bool Shown(Component root, string path) => root.transform.Find(path).gameObject.activeSelf;

        [Fact]
        public void PlansChosenOnTheTrainingScreenTrainThePlayerTheCenturyAndASpecialisedLegionary()
        {
            EngineHost.Reset();
            var s = CampScene.Make();
            var main = s.OpenTraining();
            var player = EngineHost.All<TrainingSelectionViewPlayer>().Single();
            CampScene.Regulate(player, "regulatorSword", 2);
            CampScene.Regulate(player, "regulatorStrength", 2);
            Toggle(player, "regulatorEducation/flagControl/toggle", true);
            Toggle(player, "regulatorHardship/flagControl/toggle", true);
            // The optional and the extra slot: education can't be had with an extra slot in use.
            CampScene.Regulate(player, "regulatorJavelin", 2);
            // The check is on the rendered screen text, so it only proves that some increase
            // button is reported off once the javelin raise takes the extra slot.
            Assert.Contains("[btnIncrease] (off)", EngineHost.Screen());
            Assert.True(Shown(player, "imgEducationUnusableWarning"));
            // Handing the extra slot back removes the warning, which leaves education usable for
            // the turn asserted below.
            CampScene.Regulate(player, "regulatorJavelin", -2);
            Assert.False(Shown(player, "imgEducationUnusableWarning"));

            Toggle(main, "tabber/tglTroop", true);
            var troop = EngineHost.All<TrainingSelectionViewTroop>().Single();
            CampScene.Regulate(troop, "regulatorSword", 2);
            CampScene.Regulate(troop, "regulatorStrength", 1);
            CampScene.Regulate(troop, "regulatorDrill", 1);
            Toggle(troop, "regulatorArtillery/flagControl/toggle", true);
            CampScene.Click(troop, "btnOpenSpecialization");
            // Taken as the first legionary so it can be matched against the first specialisation
            // row below; the test depends on the two lists sharing an order.
            var optio = s.World.Century.GetCenturyPeople().GetAllLegionaries().First();
            var row = EngineHost.All<PersonSpecializationDisplay>().First();
            Toggle(row, "specializationSelector/sword/tglSpecialization", true);
            CampScene.Click(EngineHost.All<SpecializationSelectionView>().Single(), "btnClose");
            // Frames run before and after closing, so the assertion shows the sword choice
            // outlasts the view and the training screen.
            EngineHost.Frame(60);
            Assert.Equal("sword", s.Troop.GetSpecialization(optio.ContainedCharacter.Id).SpecializationId);
            CampScene.Click(main, "btnClose");
            EngineHost.Frame(60);

            // Captured before the turn so the +3 check below is a difference, independent of the
            // player's starting discipline XP.
            var discipline = s.World.Player.GetSkillsLevelable().LevelableDiscipline.GetCurrentXp();
            CampTurnTests.NextTurn(s);

            Assert.Empty(s.Errors);
            // Education at full progress (the optional slot is free), hardship's discipline.
            Assert.Equal(10, s.Player.EducationQuality.CurrentProgress);
            Assert.Equal(discipline + 3, s.World.Player.GetSkillsLevelable().LevelableDiscipline.GetCurrentXp());
            // Artillery: 2 + 3 by drill intensity 1.
            Assert.Equal(5, s.World.Century.GetCenturySpecificSkillsLevelable().LevelableArtillery.GetCurrentXp());
            // The specialised optio gets half again in sword (20) and half in strength (10); the others get it plain.
            var other = s.World.Century.GetCenturyPeople().GetAllLegionaries().Last().TrainablePerson;
            // Tuple compare, so a failure prints all four values; 30 is the plain 20 times 1.5 and
            // 5 is the plain 10 halved.
            Assert.Equal((30, 5, 20, 10), (optio.TrainablePerson.Skills.LevelableShortSword.GetCurrentXp(), optio.TrainablePerson.Attributes.LevelableStrength.GetCurrentXp(),
                other.Skills.LevelableShortSword.GetCurrentXp(), other.Attributes.LevelableStrength.GetCurrentXp()));
        }
    }
}
