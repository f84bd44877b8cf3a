/*
 * Samples the random generator 4000 times and checks the ranges and proportions it produces. Dice
 * faces from both rolls together must cover every value from 1 to 50, RollInterval(2, 4) must give
 * both ends, and weights 9:1:0 must give about nine heavy picks in ten and never the zero-weight
 * one. Roll with chance 0 and 1 must return false and true.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Vellezo.Cent.Common.Rng;
using Xunit;

namespace Cent.Tests.Common
{
    public class RandomTests
    {
        [Fact]
        public void RollsCoverTheirWholeRangesAndWeightedChoiceFollowsTheWeights()
        {
            EngineHost.Reset();
            RandomLocator.ProvideRandomGenerator(new UnityRandom());
            IRandom random = RandomLocator.RandomGenerator;
            var choices = new[] { ProportionValue.Create(9f, "heavy"), ProportionValue.Create(1f, "light"), ProportionValue.Create(0f, "never") };
            var faces = new HashSet<int>();
            var intervals = new HashSet<int>();
            var picks = new List<string>();
            for (int i = 0; i < 4000; i++)
            {
                RollResult roll = random.RollDice(3);
                faces.Add(roll.ActiveRoll.ResultFirst);
                faces.Add(roll.AntagonistRoll.ResultSecond);
                // The argument to RollDice is added to the active roll's total: with 3, a total of
                // 41 gives 44.
                Assert.Equal(roll.ActiveRoll.Total + 3, roll.TotalActiveRoll);
                // Both bounds can come up, so the interval includes 2 and 4.
                intervals.Add(random.RollInterval(2, 4));
                picks.Add(choices.ChooseByRandom().Value);
            }

            Assert.Equal(Enumerable.Range(1, 50), faces.OrderBy(f => f));
            Assert.Equal(new[] { 2, 3, 4 }, intervals.OrderBy(v => v));
            Assert.DoesNotContain("never", picks);
            // The expected heavy count is 9/10 of 4000, which is 3600, and the range allows 200
            // either way.
            Assert.InRange(picks.Count(p => p == "heavy"), 3400, 3800);
            Assert.False(random.Roll(0f));
            Assert.True(random.Roll(1f));
        }
    }
}
