/*
 * Tests Lua functions that reach other systems of the game. LuaCombat lets Lua change the enemy
 * and then launch a standalone combat from the combat database. In the second test a conversation
 * line's script assigns a decoration, keeps the player's pending vow, and signals a reached goal.
 * The line's sequence keeps the next line back until the decoration view is closed.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Combat;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using PixelCrushers.DialogueSystem;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.CharacterSuperstructure.UI.Deeds;
using Vellezo.Cent.Combat.Database;
using Vellezo.Cent.Combat.UI;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.DialogueSystemIntegration.Alterations;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions;
using Vellezo.Cent.Localization;
using Xunit;
using static Cent.Tests.DialogueSystem.DialogueScene;
using Scene = Cent.Tests.CharacterSuperstructure.Scene;

namespace Cent.Tests.DialogueSystem
{
    /// <summary>Lua functions that launch or reach other parts of the game.</summary>
    public class LauncherTests
    {
        [Fact]
        public void LaunchCombatMakesTheStandaloneCombatWithTheAlterationsSetBefore()
        {
            // The combat database holds just this one standalone combat.
            var combat = CombatScene.Make();
            var database = EngineHost.Asset<CombatDatabase>(d => d.With("standaloneCombats", new[] { combat.Standalone }));
            EngineHost.LoadObjects(() => Add<Vellezo.Cent.DialogueSystemIntegration.LuaExtentions.LuaCombat>(("saCombatFactory", combat.Factory),
                ("combatDB", database), ("mainCharactersStorage", Storage(combat.Entities))));

            // Damage given to the enemy before the launch is carried into the combat that is made,
            // which leaves the enemy at 50 health.
            Lua.Run("CbtDamageHealthEnemy(0, 30); LaunchCombat(\"duel\")", false, true);
            Assert.Single(EngineHost.All<CombatUI>());
            Assert.Equal(50, combat.Enemy().NonAbilityStats.Health.CurrentHealth);
        }

        [Fact]
        public void DecorationsAreAssignedWhileTheLineWaitsAndTheVowAndTheGoalReachTheirParts()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            // [{VAL}] in money.loss is filled with the sum paid, giving "30 denarii paid".
            Texts(("corona", "Corona"), ("vow.kept", "The vow is kept"), ("money.loss", "[{VAL}] denarii paid"));
            var corona = Wire.New<Decoration>(d => d.With("id", "corona").With("decorationName", new LocalizableText("corona")).With("defaultReason", new LocalizableText("valour")));
            Wire.Prefab<DecorationAssignmentView>();
            var goal = EngineHost.Asset<SignalBroadcaster>();
            int goals = 0;
            goal.Signalling += (s, e) => goals++;
            var altar = EngineHost.Asset<SacrificeCategory>(c => c.With("id", "altar"));
            var database = Database("Honours", Entry(0, Npc, "", links: 1),
                Entry(1, Npc, "Rome honours you.", script: "Decoration(\"corona\"); AssignPendingDecorations(); KeepVow(); GoalReached()", links: 2),
                Entry(2, Npc, "Dismissed."));
            // Entry 1 waits for the decoration view, and entry 2 is shown only after it has
            // closed.
            database.conversations[0].dialogueEntries[1].Sequence = "{{waitDecoration}}";
            database.conversations[0].dialogueEntries[2].Sequence = "{{afterDecoration}}";
            var scene = Load(database, s =>
            {
                Add<LuaDecoration>(("mainCharactersStorage", Storage(w.Entities)), ("assignmentFactory", Wire.Asset<DecorationAssignmentFactory>()),
                    ("availableDecorations", EngineHost.Asset<DecorationDatabase>(d => d.With("decorations", new[] { corona }))), ("globalVarsWrapper", w.Vars));
                Add<LuaSacrifice>(("vowKeeper", EngineHost.Asset<VowKeeper>(k => k.With("entityAccessor", w.Entities).With("sacrificeAltar", altar))),
                    ("outputComposer", EngineHost.Asset<AlterationOutputComposer>(c => c.With("sacrificeVowKept", new LocalizableText("vow.kept"))
                        .With("moneyLoss", new LocalizableText("money.loss")).With("alterationComposer", Wire.Asset<Vellezo.Cent.Characters.Messages.GenericAlterationComposer>())
                        .With("noticeColor", Color(default)).With("colorant", Plain()))), ("noticeBuffer", s.Notices));
                Add<LuaGoal>(("battleGoalReachedSignaller", goal));
            });
            // The pending sacrifice costs 30. Keeping the vow takes those 30 from the cash and
            // clears the pending sacrifice.
            w.Player.SetPendingSacrifice(new PendingSacrifice("bull", 30, 20));
            int cash = w.Player.GetInventory().Money.Cash;

            // Starting the conversation runs entry 1's script at once: the goal is signalled, the
            // money is paid, and the view opens.
            DialogueManager.StartConversation("Honours");
            Assert.Equal(1, goals);
            Assert.Equal((cash - 30, null), (w.Player.GetInventory().Money.Cash, w.Player.GetPendingSacrifice()));
            // The vow notice follows the line after a blank line.
            Assert.StartsWith("Rome honours you." + System.Environment.NewLine + System.Environment.NewLine + "The vow is kept", scene.Lines.Single());
            Assert.Contains("30 denarii paid", scene.Lines.Single());
            var view = EngineHost.All<DecorationAssignmentView>().Single();
            Assert.Equal("corona", w.Player.GetDecorations().GetQuantities().Single().Decoration.Id);
            // While the view is open, continuing does not bring up the next line.
            scene.Manager.OnContinue();
            Assert.Single(scene.Lines);

            EngineHost.Click(Scene.Find<Button>(view, "btnClose"));
            // After the close button is pressed, up to 600 frames are run until the view is gone,
            // and then "Dismissed." is prepared.
            Assert.True(EngineHost.RunUntil(() => !EngineHost.All<DecorationAssignmentView>().Any(), 600));
            Assert.Equal("Dismissed." + System.Environment.NewLine, scene.Lines.Last());
            scene.Manager.OnContinue();
            Assert.False(scene.Manager.isConversationActive);
        }
    }
}
