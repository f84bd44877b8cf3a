/*
 * Covers spending expertise rewards and choosing a promotion. The asset factory is wired with both
 * assignment view prefabs and a small cost table. Its player and troop controllers raise the
 * Finished event once their view closes, which the tests wait on before reading the expertise
 * trackers and the raised potentials or base values. A third test lets PromotionFactory evaluate
 * three candidate promotions and apply the one it returns.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.UI.Expertise;
using Vellezo.Cent.Modal.UI.Confirms;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class ExpertiseTests
    {
        /// <summary>
        /// Shared with other test classes; each call registers the asset again with a base cost of
        /// 1, a threshold of 2 and a divisor of 1.
        /// </summary>
        internal static ExpertiseAssignmentFactory Factory() => Wire.Asset<ExpertiseAssignmentFactory>(f => f
            .With("viewPlayerPrefab", Scene.Prefab<ExpertiseAssignmentViewPlayer>()).With("viewTroopPrefab", Scene.Prefab<ExpertiseAssignmentViewTroop>())
            .With("costSettings", Wire.New<ExpertiseCostConfiguration>(c => c.With("baseCost", 1).With("baseThreshold", 2).With("highCostDivisor", 1))));

        /// <summary>
        /// Clicks the adjuster's increase button the given number of times and does not check that
        /// each click was accepted.
        /// </summary>
        internal static void Raise(Component view, string adjuster, int times)
        {
            for (int i = 0; i < times; i++)
            {
                EngineHost.Click(Scene.Find<Button>(Scene.Find<ExpertiseAbilityAdjustement>(view, adjuster), "btnIncrease"));
            }
        }

        [Fact]
        public void ThePlayerSpendsHisRewardOnPotentialsAndAttributesAtRisingCost()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            bool finished = false;
            Factory().MakeControllerPlayer(new ExpertiseRewardPlain(4, 2)).Finished += (s, e) => finished = true;
            var view = EngineHost.All<ExpertiseAssignmentViewPlayer>().Single();
            Raise(view, "adjusterSword", 3);
            Raise(view, "adjusterIntellect", 2);
            // By now the points are spent, so bravery's increase button is disabled.
            Assert.False(Scene.Find<Button>(Scene.Find<ExpertiseAbilityAdjustement>(view, "adjusterBravery"), "btnIncrease").interactable);
            EngineHost.Click(Scene.Find<Button>(view, "btnClose"));
            // Waits, up to the 600 limit, for the controller's Finished event instead of assuming
            // the view closes at once.
            EngineHost.RunUntil(() => finished, 600);

            var tracker = w.Player.GetExpertiseTracker();
            // Three sword points and one intellect point with nothing unspent: the second
            // intellect click adds nothing.
            Assert.Equal((3, 1, 0), (tracker.Sword, tracker.Intellect, tracker.Unspent));
            // A potential of 40 plus 3 and an intellect base of 40 plus 1.
            Assert.Equal((43, 41), (w.Player.GetSkillsLevelable().LevelableShortSword.PotentialValue, w.Player.GetAttributesLevelable().LevelableIntellect.BaseValue));
        }

        [Fact]
        public void TheTroopKeepsUnspentPointsOnceTheCenturionConfirmsClosing()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            bool finished = false;
            Factory().MakeControllerTroop(new ExpertiseRewardPlain(3, 0)).Finished += (s, e) => finished = true;
            var view = EngineHost.All<ExpertiseAssignmentViewTroop>().Single();
            Raise(view, "adjusterDiscipline", 1);
            EngineHost.Click(Scene.Find<Button>(view, "btnClose"));
            // Closing with points left over first asks for confirmation, so Finished has not fired
            // yet.
            Assert.False(finished);
            EngineHost.Click(Scene.Find<Button>(EngineHost.All<ModalConfirmView>().Single(), "btnOk"));
            EngineHost.RunUntil(() => finished, 600);

            var tracker = w.Century.GetExpertiseTracker();
            // One point spent on discipline and the other two are kept as unspent on the century's
            // tracker.
            Assert.Equal((1, 2), (tracker.Discipline, tracker.Unspent));
            Assert.Equal(41, w.Century.GetSkillsLevelable().LevelableDiscipline.PotentialValue);
        }

        [Fact]
        public void TheBestPromotionWithinReachIsMadeAndShown()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            // Gives the player enough valor for the promotion that the selector picks below.
            w.Player.GetTraits().Valor.ModifyXp(250);
            var prior = GameWorld.Rank("hastatusPrior", 2);
            var selector = new PromotionSelector(1, new IPromotionRequirement[] { TransferTests.Promotion(prior, 2), TransferTests.Promotion(GameWorld.Rank("pilusPrior", 3)),
                TransferTests.Promotion(GameWorld.Rank("princepsPosterior", 2), 5) });
            var factory = Wire.Asset<PromotionFactory>(f => f.With("viewPrefab", Scene.Prefab<PromotionView>()));

            // Evaluation alone changes nothing; the player's rank changes only with MakePromotion.
            var (available, promotion) = factory.EvaluatePromotion(selector);
            Assert.True(available);
            factory.MakePromotion(promotion);

            // Of the three candidates, hastatusPrior is the one applied, and its name is then
            // shown.
            Assert.Same(prior, w.Player.GetRank());
            Assert.Contains("hastatusPrior", Scene.Shown());
        }
    }
}
