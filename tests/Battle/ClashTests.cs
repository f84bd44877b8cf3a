/*
 * Tests formation clashes in a freshly built and launched battle scene. The first test builds a
 * ClashCapacityCalculator from the scene's common battle setup. It checks that the commitment on
 * each side decides whether a clash is possible, and that the commitment's values land in the
 * momentum, active-advantage and passive-advantage modifier lists. The second test drives the
 * battle UI itself. It raises the player's commitment with the slider, opens and closes the
 * pivot's candidate menu, and watches a Fury order get set and then spent by the engagement.
 */
using System.Collections.Generic;
using System.Linq;
using Cent.Tests.Items;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Clash.Modifiers;
using Vellezo.Cent.Combat.Formation.Engagement.Special.UI;
using Vellezo.Cent.Combat.Formation.UI.Commitments;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Modifiers.Identifiers;
using Xunit;
using static Cent.Tests.Battle.BattleScene;

namespace Cent.Tests.Battle
{
    public class ClashTests
    {
        /// <summary>
        /// Adds up every modifier of the given type in the list. A type entered several times
        /// counts as its total, and a type that is absent gives 0, so the assertions can name a
        /// type without knowing how often it was added.
        /// </summary>
        private static int Entry(ModifierList list, ModifierType type) => list.GetModifiers().Where(m => m.ModifierType == type).Sum(m => m.Modifier);

        [Fact]
        public void CommitmentsDecideWhetherTheFormationsClashAndWhatTheyAddToMomentumAndToTheAdvantageOfEachSide()
        {
            var scene = Build();
            scene.Launch();
            var setup = Wire.Asset<BattleCommonSetup>();
            var clash = new ClashCapacityCalculator(setup.MainFormationSettings, setup.FatigueDecipherer, setup.MoraleDecipherer);
            // The Cautious asset is rewritten with three distinct values (-3, -2, +4). The later
            // tuple assertion can then tell which list each value reached.
            scene.Cautious.With("momentumModifier", -3).With("advantageAttModifier", -2).With("advantageDefModifier", 4);
            var player = scene.Player.Battalion;
            var enemy = scene.Enemy.Battalion;
            // Both sides start Cautious, which must forbid the clash. Changing only the enemy to
            // Steady is enough to allow it.
            player.CommitmentStatus.Commitment = scene.Cautious;
            enemy.CommitmentStatus.Commitment = scene.Cautious;
            Assert.False(clash.CanClash(player, enemy));
            enemy.CommitmentStatus.Commitment = scene.Steady;
            Assert.True(clash.CanClash(player, enemy));

            // All three lists are computed for the player, whose commitment is still Cautious, so
            // each should carry one of the three rewritten Cautious values.
            var momentum = clash.CalculateForMomentum(player, scene.Player.PlayerLeader, new ClashParameterSet());
            // The expected momentum-superiority entry of 4 equals 2 points at 2 each, matching the
            // 2 passed here.
            var active = clash.CalculateForAdvantageActive(player, scene.Player.PlayerLeader, new ClashParameterSet(), 2);
            var passive = clash.CalculateForAdvantagePassive(player, scene.Player.PlayerLeader, new ClashParameterSet());
            Assert.Equal((-3, -2, 4), (Entry(momentum, ModifierTypeClash.Commitment), Entry(active, ModifierTypeClash.Commitment), Entry(passive, ModifierTypeClash.Commitment)));
            // The attacker pays the base difficulty 5 and gains 2 for each point of momentum superiority.
            Assert.Equal((-5, 4), (Entry(active, ModifierTypeClash.AdvantageBaseDifficulty), Entry(active, ModifierTypeClash.MomentumSuperiority)));
        }

        [Fact]
        public void ThePlayerRaisesHisCommitmentAtTheInitiativeAndGivesAnOrderAtHisMomentumThatIsSpentForTheEngagement()
        {
            var scene = Build();
            scene.Launch();
            var selector = View<CommitmentSelector>();
            // Waits until the commitment slider becomes interactable, then moves it by a drag.
            // Dragging it to 3 must leave the player's battalion on the Assault commitment.
            Assert.True(PlayUntil(() => Get<Slider>(selector, "sldCommitment").IsInteractable()));
            EngineHost.Drag(Get<Slider>(selector, "sldCommitment"), 3);
            Assert.Equal(scene.Assault, scene.Player.Battalion.CommitmentStatus.Commitment);

            // The special-order controls are read from the engagement view's private fields by
            // name. The test waits until the Fury toggle is both shown and interactable before
            // using any order.
            var orders = Get<SpecialOrderGroup>(View<Vellezo.Cent.Combat.Formation.Engagement.UI.EngagementView>(), "specialOrders");
            var fury = Get<Toggle>(Get<SpecialOrderControlOnOff>(orders, "controlFury"), "tglControl");
            Assert.True(PlayUntil(() => fury.isActiveAndEnabled && fury.IsInteractable()));
            // The pivot switched off while its menu of candidates is open closes the menu.
            var pivotControl = Get<SpecialOrderControlPivot>(orders, "controlPivot");
            var pivot = Get<Toggle>(pivotControl, "tglControl");
            var menu = Get<PivotSelectionGroup>(pivotControl, "selectionGroup");
            // Switching the pivot on must open its candidate menu, so that switching it off
            // afterwards really tests the closing.
            EngineHost.Toggle(pivot, true);
            Assert.True(menu.gameObject.activeSelf);
            EngineHost.Toggle(pivot, false);
            Assert.False(menu.gameObject.activeSelf);
            // Closing the menu also empties its selector list, so no candidate entries are left
            // behind.
            Assert.Empty(Get<List<PivotSelector>>(menu, "selectors"));
            // Turning Fury on sets the battalion's order at once. The game then clears it on its
            // own as the order is spent, and afterwards the toggle must be both off and locked.
            EngineHost.Toggle(fury, true);
            Assert.True(scene.Player.Battalion.SpecialOrderStatus.Fury);
            Assert.True(PlayUntil(() => !scene.Player.Battalion.SpecialOrderStatus.Fury));
            Assert.False(fury.isOn || fury.IsInteractable());
        }
    }
}
