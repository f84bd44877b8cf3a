/*
 * Keeps a running score for each ordered pair of fighter and enemy during one combat evaluation.
 * AddFighter subscribes to the fighter's health and stance loss events and creates a pair in both
 * directions with each enemy its faction tracker reports. Each loss event turns damage into points
 * using the configuration. The points are added to the attacker's pair and taken from the victim's
 * pair, and IndividualScoreChanged is raised for each side. Health loss also adds the damage
 * percentage and fatal flag to the attacker's pair only. PerformanceEvaluationFinished
 * unsubscribes and empties everything, so fighters must be added again for a new evaluation.
 */
using Vellezo.Cent.Combat.Fighters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Performance
{
    public class CombatPerformance : ICombatPerformance
    {
        /// <summary>
        /// At most one entry per ordered (FighterId, OpponentId) pair, found by linear search; (A,
        /// B) and (B, A) are separate entries.
        /// </summary>
        private List<IndividualPerformance> performancePairs;

        /// <summary>
        /// Remembered only so PerformanceEvaluationFinished can detach the handlers it attached.
        /// </summary>
        private List<IFighter> fighters;

        private readonly IPerformanceConfiguration settings;

        /// <summary>
        /// Raised on every score change, twice per damage event, even when the readable change is
        /// zero.
        /// </summary>
        public event EventHandler<PerformanceChangedEventArgs> IndividualScoreChanged;

        public CombatPerformance(IPerformanceConfiguration settings)
        {
            this.settings = settings;
            performancePairs = new List<IndividualPerformance>();
            fighters = new List<IFighter>();
        }

        public IReadOnlyCollection<IndividualPerformance> PerformancePairs => performancePairs;

        public void AddFighter(IFighter fighter)
        {
            fighter.HealthPercentageLossSuffered += Fighter_HealthPercentageLossSuffered;
            fighter.StanceLossSuffered += Fighter_StanceLossSuffered;
            fighters.Add(fighter);

            // If both fighters are added and each lists the other as an enemy,
            // CreatePerformancePair's duplicate check still leaves exactly two pairs between them.
            // An enemy that is never added itself gets pairs here, but its own loss events are not
            // subscribed.
            foreach (var enemy in fighter.FactionsTracker.GetEnemies())
            {
                CreatePerformancePair(fighter, enemy);
                CreatePerformancePair(enemy, fighter);
            }
        }

        private void Fighter_HealthPercentageLossSuffered(object sender, DamageEventArgs<float> e)
        {
            var performanceScore = ScoreForHealthDamage(e.Damage);
            AddPerformanceScore(e.Attacker, e.Victim, performanceScore);
            // GetPerformancePair returns null when no pair was created for this attacker and
            // victim. The handlers therefore need both fighters to have been paired through
            // AddFighter.
            AddHealthPercentageDamage(e.Attacker, e.Victim, e.Damage, e.IsFatal);
        }

        private void Fighter_StanceLossSuffered(object sender, DamageEventArgs<int> e)
        {
            var performanceScore = ScoreForStanceDamage(e.Damage);
            AddPerformanceScore(e.Attacker, e.Victim, performanceScore);
        }

        private float ScoreForStanceDamage(int stanceLoss)
        {
            return stanceLoss * settings.PointsPerStance;
        }

        private float ScoreForHealthDamage(float healthPercDamage)
        {
            return healthPercDamage * settings.PointsPerHealthPercent;
        }

        private void AddPerformanceScore(IFighter attacker, IFighter victim, float score)
        {
            // The change is zero-sum. With PointsPerStance 3, a stance loss of 2 gives the
            // attacker +6 and the victim -6.
            ChangeScore(attacker, victim, score);
            ChangeScore(victim, attacker, -score);
        }

        private void AddHealthPercentageDamage(IFighter attacker, IFighter victim, float healthDamagePerc, bool isFatal)
        {
            GetPerformancePair(attacker, victim).AddHealthPercentageDamage(healthDamagePerc, isFatal);
        }

        private void ChangeScore(IFighter fighter, IFighter enemy, float scoreVariation)
        {
            var individualPerformance = GetPerformancePair(fighter, enemy);
            var previousScore = individualPerformance.ReadableScore;
            individualPerformance.AddScore(scoreVariation);
            // The variation is the difference of truncated values, not of the raw floats. For
            // example, a raw score going from 2.7 to 3.2 reports a change of 1 (2 to 3), while 3.2
            // to 3.6 reports 0.
            var scoreChange = individualPerformance.ReadableScore - previousScore;
            var scoreArgs = new PerformanceChangedEventArgs(fighter, enemy, individualPerformance.ReadableScore, scoreChange);
            IndividualScoreChanged?.Invoke(this, scoreArgs);
        }

        private IndividualPerformance GetPerformancePair(IFighter fighter, IFighter enemy)
        {
            // Returns null when the pair is absent.
            return performancePairs.FirstOrDefault(pp => pp.FighterId == fighter.Id && pp.OpponentId == enemy.Id);
        }

        private void CreatePerformancePair(IFighter fighter, IFighter enemy)
        {
            if (!performancePairs.Any(pp => pp.FighterId == fighter.Id && pp.OpponentId == enemy.Id))
            {
                var individualPerformance = new IndividualPerformance(fighter, enemy);
                performancePairs.Add(individualPerformance);
            }
        }

        /// <summary>
        /// Handlers are detached before the lists are cleared, while the fighters are still known.
        /// Without this, later damage would keep scoring into an empty list.
        /// </summary>
        public void PerformanceEvaluationFinished()
        {
            foreach (var fighter in fighters)
            {
                fighter.HealthPercentageLossSuffered -= Fighter_HealthPercentageLossSuffered;
                fighter.StanceLossSuffered -= Fighter_StanceLossSuffered;
            }
            fighters.Clear();
            performancePairs.Clear();
        }
    }
}
