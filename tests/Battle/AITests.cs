/*
 * Checks the enemy AI across one engagement. The test weights the AI's conducts so Assault wins
 * the first round and Cautious the later rounds, the leader's first-line probability is 1, and
 * fury outweighs giving no order. It then plays until the lull, recording each commitment the
 * enemy holds, each time fury is switched on, and whether the enemy's order display ever showed an
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using Cent.Tests.Items;
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using Vellezo.Cent.Combat.Formation.AI.Factories;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Engagement.Special.UI;
using Vellezo.Cent.Combat.Formation.Engagement.UI;
using Vellezo.Cent.Combat.Formation.Lull.UI;
using Xunit;
using static Cent.Tests.Battle.BattleScene;

namespace Cent.Tests.Battle
{
    public class AITests
    {
        [Fact]
        public void TheEnemyAIChoosesItsCommitmentForTheRoundLeadsFromTheFrontAndGivesTheWeightiestOrderWhileItHasUses()
        {
            var scene = Build();
            EnemyPrefers(scene.Assault, scene.Cautious);
            Wire.Asset<FirstLineConduct>(c => c.With("firstLineProbability", 1f));
            var orders = Wire.Asset<AISpecialOrderFactory>(f => f.With("noOrderWeight", 0));
            Get<SpecialOrderConductPair>(orders, "fury").Conduct.With("fixedWeight", 10);
            scene.Launch();
            var commitments = new List<ICommitment> { scene.Enemy.Battalion.CommitmentStatus.Commitment };
            scene.Enemy.Battalion.CommitmentStatus.CommitmentChanged += (s, e) => commitments.Add(scene.Enemy.Battalion.CommitmentStatus.Commitment);
            int furies = 0;
            scene.Enemy.Battalion.SpecialOrderStatus.FuryChanged += (s, e) => furies += scene.Enemy.Battalion.SpecialOrderStatus.Fury ? 1 : 0;
            bool shown = false;

            Assert.True(PlayUntil(() =>
            {
                var enemyOrders = View<EngagementView>() == null ? null : Get<SpecialOrderDisplay>(View<EngagementView>(), "specialOrderDisplayEnemy");
                // Latched with |= because the display is only read while the engagement view is on
                // screen, and it may hide again later.
                shown |= enemyOrders != null && enemyOrders.HasSpecialOrder;
                return View<LullView>() != null;
            }));
            // Distinct keeps first-seen order, so this also requires the commitment held right
            // after Launch to be Assault already.
            Assert.Equal(new ICommitment[] { scene.Assault, scene.Cautious }, commitments.Distinct());
            Assert.True(scene.Enemy.Leader.IsFirstLine);
            Assert.Equal((1, true), (furies, shown));
        }
    }
}
