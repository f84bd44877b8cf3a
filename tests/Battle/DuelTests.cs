/*
 * Runs duels opened by the battle's individual conflicts in the combat scene, which Build(duels:
 * true) joins to the game world. One test fights a duel on screen through Fight, which strikes at
 * the torso whenever Strike is offered until the combat UI closes. The other skips the duel from
 * the conflicts view and checks the wounded man and his formation's penalty.
 */
using System.Linq;
using Cent.Tests.Combat;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Combat.Formation.Engagement.Individual.UI;
using Vellezo.Cent.Combat.Formation.Lull.UI;
using Vellezo.Cent.Combat.UI;
using Xunit;
using static Cent.Tests.Battle.BattleScene;

namespace Cent.Tests.Battle
{
    public class DuelTests
    {
        /// <summary>The player fights the duel on screen, striking at the torso until it is over.</summary>
        private static void Fight()
        {
            CombatScene.Click("Close in");
            while (View<CombatUI>() != null)
            {
                EngineHost.RunUntil(() => View<CombatUI>() == null || EngineHost.Screen().Contains("[Strike]"));
                // RunUntil may have stopped because the combat ended, so this checks again before
                // clicking.
                if (View<CombatUI>() != null)
                {
                    CombatScene.Click("Strike");
                    CombatScene.Click("Torso");
                }
            }
        }

        [Fact]
        public void ADuelOfTheIndividualConflictsIsFoughtAsAnIndividualCombatByAManOfTheFirstLineAndItsValorCountsForTheBattle()
        {
            var scene = Build(duels: true);
            scene.Launch();
            Assert.True(PlayUntil(() => View<CombatUI>() != null));
            var conflicts = EngineHost.All<FormationKillView>().Single();
            // The conflicts view stays loaded but invisible while the duel is fought.
            Assert.Equal(0, conflicts.GetComponent<CanvasGroup>().alpha);
            Fight();
            // Unity's == reports a destroyed object as null, so this waits until the view is
            // destroyed.
            Assert.True(PlayUntil(() => conflicts == null));
            var (fighter, valor) = scene.Player.BattleValorRegister.ExtractCollection().Single();
            Assert.Contains(scene.Player.GetFirstLiners(), c => c.Id == fighter);
            Assert.True(PlayUntil(() => View<CombatUI>() != null || View<LullView>() != null));
        }

        [Fact]
        public void ADuelTheCenturionLetsHisManSkipIsResolvedAtOnceAndHisFormationPaysForIt()
        {
            var scene = Build(duels: true);
            scene.Launch();
            Assert.True(PlayUntil(() => View<FormationKillView>() != null && Button<FormationKillView>("btnSkip").IsInteractable()));
            var view = View<FormationKillView>();
            // Reads the damage text of whichever side, attacker or defender, is the player's unit.
            var side = Get<TMP_Text>(view, Get<TMP_Text>(view, "txtAttacker").text == scene.Player.Battalion.Unit.GetUnitName() ? "txtDamageAttacker" : "txtDamageDefender");
            int loss = int.Parse(side.text);
            var men = scene.Player.GetFirstLiners(false).ToDictionary(c => c, c => c.NonAbilityStats.Health.CurrentHealth);
            EngineHost.Click(Button<FormationKillView>("btnSkip"));
            Assert.Null(View<CombatUI>());
            var hurt = men.Keys.Single(c => c.NonAbilityStats.Health.CurrentHealth != men[c]);
            // Build's skipped-duel settings take exactly 20%, so a man with 50 maximum health
            // loses 50 / 5 = 10.
            Assert.Equal(men[hurt] - hurt.NonAbilityStats.Health.MaxHealth / 5, hurt.NonAbilityStats.Health.CurrentHealth);
            // The score-10 consequence adds its 3 formation damage to the shown total.
            Assert.Equal(loss + 3, int.Parse(side.text));
            Assert.True(Button<FormationKillView>("btnContinue").IsInteractable());
        }
    }
}
