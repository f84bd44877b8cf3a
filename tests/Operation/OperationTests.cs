/*
 * Runs the Operation phase of an OperationScene and checks three things: how Continue moves
 * through the plan, what the end of the plan leads to, and how the phase's progress is saved and
 * reloaded. The plan has two steps. Continue starts a step's narration only while no post or
 * notable is waiting. A third Continue ends the plan, which then leads to a promotion, expertise
 * assignment and the next scene, or to the demo's close confirm. OperationAssessment is also
 * tested on its own, outside any scene.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Common.Persistence.Serialization;
using Vellezo.Cent.Operation;
using Vellezo.Cent.Operation.Persistence;
using Xunit;

namespace Cent.Tests.Operation
{
    public class OperationTests
    {
        /// <summary>The phase with its century's posts filled, as the plan starts.</summary>
        private static OperationScene Start(bool demoEnd = false)
        {
            // The reset clears the previous test's objects before the scene builds its assets and
            // phase maker.
            EngineHost.Reset();
            var scene = new OperationScene(demoEnd);
            // OperationScene leaves the signifer and tesserarius posts vacant, and a vacant post
            // blocks the plan. Filling both and then running a frame makes btnNextStep usable from
            // the start.
            scene.World.Appoint(scene.World.Ranks.Signifer);
            scene.World.Appoint(scene.World.Ranks.Tesserarius);
            EngineHost.Frame();
            return scene;
        }

        private static void Continue(int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                // OperationScene.Button matches only active buttons with the name, so the
                // next-step button must be shown for each click.
                EngineHost.Click(OperationScene.Button("btnNextStep"));
            }
        }

        [Fact]
        public void ContinueLaunchesEachStepsNarrationWhileNoPostOrNotableIsPendingAndBattleGoalsAreCounted()
        {
            EngineHost.Reset();
            var scene = new OperationScene();
            var people = scene.World.Entities.GetCenturyAccessor().GetCenturyPeople();
            EngineHost.Frame();
            Assert.Contains("Siege of the oppidum", EngineHost.Screen());
            // The century has its optio alone: the vacant posts hold the plan.
            Assert.Contains("[btnNextStep] (off)", EngineHost.Screen());
            Assert.Contains("[btnGoToAppoint]", EngineHost.Screen());
            // While posts are vacant the click has no effect: narration 0 is still not started.
            Continue();
            Assert.Equal(0, scene.Narrations[0].Started);

            scene.World.Appoint(scene.World.Ranks.Signifer);
            scene.World.Appoint(scene.World.Ranks.Tesserarius);
            Assert.DoesNotContain("[btnNextStep] (off)", EngineHost.Screen());
            Assert.DoesNotContain("[btnGoToAppoint]", EngineHost.Screen());
            Continue();
            Assert.Equal((1, 0), (scene.Narrations[0].Started, scene.Narrations[1].Started));
            // A narration hands control back through the scene's context. The goal signal then
            // counts one battle goal toward the target of 1.
            EngineHost.All<Shared.Context>().Single().Resume();
            scene.BattleGoal.OnSignal();

            // A pending notable blocks Continue just as a vacant post does, and offers
            // btnGoToNewNotable instead.
            people.PendingNotableIndividuals = 1;
            Assert.Contains("[btnNextStep] (off)", EngineHost.Screen());
            Assert.Contains("[btnGoToNewNotable]", EngineHost.Screen());
            Continue();
            Assert.Equal(0, scene.Narrations[1].Started);
            people.PendingNotableIndividuals = 0;
            Continue();
            Assert.Equal((1, 1), (scene.Narrations[0].Started, scene.Narrations[1].Started));
            // Two narrations started gives OperationStep 2, and the single signal gives
            // BattleGoalsReached 1.
            var saved = scene.Persistence.GetData();
            Assert.Equal((2, 1), (saved.OperationStep, saved.BattleGoalsReached));
        }

        [Fact]
        public void TheEndOfThePlanPromotesThenAssignsPlayerAndTroopExpertiseThenGoesOnToTheNextScene()
        {
            var scene = Start();
            var player = scene.World.Entities.GetPlayerAccessor();
            var century = scene.World.Entities.GetCenturyAccessor();
            scene.BattleGoal.OnSignal();
            // Two clicks run the two steps and the third ends the plan. Princeps, whose status is
            // 2 against the centurion's 1, is the one promotion offered.
            Continue(3);
            Assert.DoesNotContain("Siege of the oppidum", EngineHost.Screen());
            Assert.Same(scene.Princeps, player.GetRank());
            Assert.Contains("princeps", EngineHost.Screen());
            EngineHost.Click(OperationScene.Button("btnClose"));
            EngineHost.Frame(90);

            // The goal target is reached: base and bonus points for the player.
            Assert.Contains("Bonus 2", EngineHost.Screen());
            // With the single goal reaching the target of 1, the player gets 3 base points plus 2
            // bonus points, 5 in all. The bonus template shows the 2.
            Assert.Equal(5, player.GetExpertiseTracker().Unspent);
            OperationScene.Assign("Charisma");
            // One point raises charisma from the starting 40 to 41 and leaves 5 - 1 = 4 points
            // unspent. No scene is requested yet because the troop's turn comes next.
            Assert.Equal((41, 1, 4), (player.GetAttributesLevelable().LevelableCharisma.BaseValue, player.GetExpertiseTracker().Charisma, player.GetExpertiseTracker().Unspent));
            Assert.Null(scene.SceneRequested);

            Assert.Equal(4, century.GetExpertiseTracker().Unspent);
            OperationScene.Assign("Sword");
            // The troop's 4 base points drop to 3 after the sword raise. Only then does the phase
            // ask for Camp and add the one unlocked pending notable. The persistence handler then
            // has no data left.
            Assert.Equal((41, 1, 3), (century.GetSkillsLevelable().LevelableShortSword.PotentialValue, century.GetExpertiseTracker().Sword, century.GetExpertiseTracker().Unspent));
            Assert.Equal(("Camp", 1), (scene.SceneRequested, century.GetCenturyPeople().PendingNotableIndividuals));
            Assert.Null(scene.Persistence.GetData());
        }

        [Fact]
        public void AtTheEndOfTheDemoThePlanAsksToCloseAndOnlyTheMainMenuFollows()
        {
            var scene = Start(demoEnd: true);
            int abandoned = 0;
            scene.GameAbandoned.Signalling += (s, e) => abandoned++;
            // In the demo, ending the plan opens the close confirm in place of the promotion.
            Continue(3);
            Assert.Contains("The demo is over", EngineHost.Screen());
            EngineHost.Click(OperationScene.Button("btnCancel"));
            Assert.DoesNotContain("The demo is over", EngineHost.Screen());
            Assert.Contains("Siege of the oppidum", EngineHost.Screen());
            Assert.Null(scene.SceneRequested);

            // Continue asks again after the Cancel, and Ok signals the game abandoned once and
            // asks for the main menu.
            Continue();
            EngineHost.Click(OperationScene.Button("btnOk"));
            Assert.Equal((1, "MainMenu"), (abandoned, scene.SceneRequested));
            // No promotion nor expertise: the phase that would follow is never reached.
            var player = scene.World.Entities.GetPlayerAccessor();
            Assert.Equal(("centurion", 0), (player.GetRank().Id, player.GetExpertiseTracker().Unspent));
        }

        [Fact]
        public void ASavedOperationLoadsBackIntoAFreshPhaseAtItsStepAndGoals()
        {
            var scene = Start();
            // After one goal and one Continue the state is step 1 with 1 goal. It is written to a
            // JSON file and read back as a SavedOperation.
            scene.BattleGoal.OnSignal();
            Continue();
            var json = EngineHost.Asset<LowLevelSerializerFactoryJson>();
            string path = Path.Combine(Application.persistentDataPath, "operation.sav");
            json.MakeLowLevesSerializer().Write(path, scene.Persistence.GetData());
            var saved = json.MakeLowLevesSerializer().Read(path).DataConverter.ConvertData<SavedOperation>();

            // Start resets the host, so the loaded data is the only link between the two phases.
            var loaded = Start();
            loaded.Persistence.LoadData(saved);
            // The loaded step makes this Continue start the second narration and skip the first.
            // Saving again gives step 2 with the goal count kept at 1.
            Continue();
            Assert.Equal((0, 1), (loaded.Narrations[0].Started, loaded.Narrations[1].Started));
            var again = loaded.Persistence.GetData();
            Assert.Equal((2, 1), (again.OperationStep, again.BattleGoalsReached));
        }

        [Fact]
        public void BelowTheGoalTargetThePlayerEarnsTheBasePointsAloneAndTheTroopItsReward()
        {
            var player = new ExpertiseRewardPlain(3, 2);
            var troop = new ExpertiseRewardPlain(4, 0, true);
            // The first argument, 2, is the goal target. One goal is below it, so the player gets
            // a reward worth 3 base points with no bonus. At 2 goals the player gets the same
            // object that was passed in, and the troop always gets its own reward object
            // unchanged.
            var assessment = new OperationAssessment(2, player, troop);

            var below = assessment.GetExpertisePlayer(new GoalCount { BattleGoalsReached = 1 });
            Assert.Equal((3, 0, false), (below.Total, below.BonusPoints, below.BonusUnavailable));
            Assert.Same(player, assessment.GetExpertisePlayer(new GoalCount { BattleGoalsReached = 2 }));
            Assert.Same(troop, assessment.GetExpertiseTroop());
        }
    }
}
