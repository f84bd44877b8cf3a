/*
 * Checks the formation kill stage of a battle, partly by playing a launched battle scene and
 * partly by calling its calculators, pickers and selectors directly. Each test builds a scene,
 * tunes configuration assets through Wire.Asset, and then either clicks the kill view's buttons
 * with scripted dice or calls a component directly with hand-made conflict data. The tests cover
 * threat and kill rolls, how many individual conflicts are picked, the shield attack advantage, a
 * scared standard bearer, duels beside a pivot, and skipping a duel.
 */
using System.Linq;
using Cent.Tests.Items;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Individual.Modifiers;
using Vellezo.Cent.Combat.Formation.Engagement.Individual.UI;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Items.Shields;
using Xunit;
using static Cent.Tests.Battle.BattleScene;

namespace Cent.Tests.Battle
{
    public class FormationKillTests
    {
        [Fact]
        public void EachConflictRollsAThreatThenAKillThatTheThreatsSufferedMakeEasierAndThatClearsThem()
        {
            var scene = Build();
            // With a base interval of exactly 2 and no increment for excess advantages, the run
            // yields two conflicts, so four rolls are needed: a threat and a kill for each.
            Wire.Asset<IndividualConflictsAmountConfiguration>(c => c.With("baseInterval", new MinMaxInt(2, 2)).With("excessAdvantageIncrement", new MinMaxInt(0, 0)));
            scene.Launch();
            Assert.True(PlayUntil(() => View<FormationKillView>() != null));
            var view = View<FormationKillView>();
            var dice = new Combat.CombatScene.Dice();
            // The four rolls are threat hit, kill miss, threat hit and kill hit, so the second
            // kill is rolled with two threats suffered, one more than the first kill.
            foreach (bool success in new[] { true, false, true, true })
            {
                // The test maps a success to the pair (100, 2) and a failure to (2, 100), and the
                // dice return them in queue order.
                dice.Next.Enqueue(success ? (100, 2) : (2, 100));
            }
            // The dice are installed after launch but before the click, so the execute step draws
            // from the scripted queue.
            RandomLocator.ProvideRandomGenerator(dice);
            EngineHost.Click(Button<FormationKillView>("btnExecute"));
            // The continue button becomes interactable only once every roll of the step has
            // resolved, so reading the results earlier could see partial values.
            Assert.True(EngineHost.RunUntil(() => Button<FormationKillView>("btnContinue").IsInteractable()));

            // A threat costs the defender 1 and each threat suffered adds the weapon's kill power 2 to the kill roll;
            // a kill costs 3 and clears the threats.
            Assert.Equal(dice.Modifiers[1] + 2, dice.Modifiers[3]);
            // Damage is 1 + 1 for the two threats plus 3 for the kill, which gives 5; the kill
            // also clears the threats, so the bonus reads 0.
            Assert.Equal(("5", "0"), (Get<TMP_Text>(view, "txtDamageDefender").text, Get<TMP_Text>(view, "txtThreatKillBonus").text));
        }

        [Fact]
        public void ConflictsGrowWithEachAdvantageAfterTheFirstShrinkBelowAHighRiskCommitmentAndMultiplyOnAFallenFrontUpToTheCap()
        {
            var scene = Build();
            scene.Launch();
            // The asset is already made by the launch, so Asset applies the setter to the shared
            // instance, which the picker below then reads.
            var settings = Wire.Asset<IndividualConflictsAmountConfiguration>(c => c.With("baseInterval", new MinMaxInt(2, 2)).With("cap", 5));
            var picker = new IndividualConflictsAmountPicker(settings, Wire.Asset<Vellezo.Cent.Combat.Formation.Battalions.Stats.CohesivenessConfiguration>());
            // Three successful advantages means two after the first, and each of those adds one
            // conflict.
            var data = new IndividualConflictsBasicData(scene.Player, scene.Enemy, null) { IsPlayerAttacking = true, SuccessfulAdvantages = 3 };
            scene.Player.Battalion.CommitmentStatus.Commitment = scene.Cautious;
            // Traced: base 2, plus 2 × 1 for the advantages after the first, minus 1 for the
            // cautious commitment, which gives 3.
            Assert.Equal(2 + 2 * 1 - 1, picker.PickAmount(data));

            scene.Player.Battalion.CommitmentStatus.Commitment = scene.Steady;
            var front = scene.Enemy.Battalion.BattalionStats.Cohesiveness;
            // Restoring by the negative of the current front brings the enemy's front to zero,
            // which counts as fallen.
            front.RestoreFront(-front.Front);
            // A steady commitment drops the minus one, and the multiplied amount on a fallen front
            // is held at the cap of 5.
            Assert.Equal(5, picker.PickAmount(data));
        }

        [Fact]
        public void AShieldBearerGainsHisWholeShieldAttackOnAThreatRollAgainstAShieldlessFormation()
        {
            var scene = Build();
            scene.Launch();
            // Sets the attack inside the player's shield data through reflection, so the threat
            // can be checked against a known value.
            Get<ShieldDataStandard>(scene.Player.Battalion.Unit.Inventory.GetShield(), "shieldData").With("attack", 3);
            // With the enemy's shield discarded, the enemy formation is shieldless, which is the
            // condition for the advantage.
            scene.Enemy.Battalion.Unit.Inventory.TypicalEquipment.Shield.DiscardCurrent();
            var threat = new FormationKillCalculator(Wire.Asset<BattleCommonSetup>())
                .CalculateThreat(new IndividualConflictsBasicData(scene.Player, scene.Enemy, null) { IsPlayerAttacking = true }, new FormationAttackSupport(0));
            // Sums only the shield attack advantage modifiers, so the whole attack of 3 must come
            // through with nothing lost.
            Assert.Equal(3, threat.GetModifiers().Where(m => m.ModifierType == ModifierTypeFormationKill.ShieldAttackAdvantage).Sum(m => m.Modifier));
        }

        [Fact]
        public void AStandardBearerTooScaredForTheConflictsLosesValorForTheBattleAndOneBraveEnoughJoinsThem()
        {
            var scene = Build();
            // A ratio of 1 puts the bearer into the conflicts. The requirement of 41 is above his
            // bravery, as the check below shows by lowering it.
            var settings = Wire.Asset<CombatConflictsConfiguration>(c => c.With("signiferToLegionariesRatio", 1).With("signiferSafetyRequirement", 41).With("signiferScaredDifficulty", 1000));
            scene.Launch();
            var signifer = scene.Player.FormationSignifer.Character;
            Assert.True(PlayUntil(() => scene.Player.BattleValorRegister.ExtractCollection().Any()));
            // The register holds exactly one entry, and it is the bearer losing 2 valor for the
            // battle.
            Assert.Equal((signifer.Id, -2), scene.Player.BattleValorRegister.ExtractCollection().Single());

            settings.SigniferSafetyRequirement = signifer.EffectiveAttributes.Bravery;
            // With the requirement equal to his bravery he counts as brave enough, so meeting the
            // requirement exactly is enough to fight without losing valor.
            Assert.Equal((true, 0), (new SigniferConflictSelector(settings).EvaluateSignifer(scene.Player.FormationSignifer) is var p ? (p.CanFight, p.ValorLoss) : default));
        }

        [Fact]
        public void TwoConflictsWithAnActivePivotGiveAtMostTwoDuels()
        {
            var scene = Build();
            // The standard bearer joins the pool of the other man beside the pivot, so each roll gives a duel.
            Wire.Asset<CombatConflictsConfiguration>(c => c.With("maxCombats", 3).With("combatToConflictsRatio", 1).With("signiferToLegionariesRatio", 1));
            scene.Launch();
            var setup = Wire.Asset<BattleCommonSetup>();
            var men = scene.Player.GetFirstLiners(true);
            var pivot = new SpecialOrderPivot(setup.PivotSettings);
            pivot.SetPivot(men.First());
            // Two conflicts are asked for with maxCombats at 3, so the pivot, not the combat
            // maximum, limits the result.
            var duels = new FormationKillerHelpersFactory(setup, scene.Entities).MakeCombatConflictsSelector().SelectCombatants(2, men, scene.Player.FormationSignifer, scene.Enemy, pivot);
            // Each of the two conflicts gives one duel, so the count matches the number of
            // conflicts.
            Assert.Equal(2, duels.Count);
        }

        [Fact]
        public void OnlyAManOfTheCenturyMaySkipHisDuelAndOnlyWhileHisFormationHasTheUpperHand()
        {
            var scene = Build();
            scene.Launch();
            var skip = new SkippedCombatWrapper(Wire.Asset<SkippedCombatConfiguration>(), null, null, scene.Entities);
            // The first id is an ordinary first-line man; the second is the player's own leader,
            // who is never allowed to skip.
            long man = scene.Player.GetFirstLiners(false).First().Id, player = scene.Player.PlayerLeader.Character.Id;
            // A support of 2 is the upper hand used in these checks.
            var upperHand = new FormationAttackSupport(2);
            // With the flag true and the upper hand, the man may skip but the player's leader may
            // not.
            Assert.Equal((true, false), (skip.CanSkip(man, true, upperHand), skip.CanSkip(player, true, upperHand)));
            // With the flag false the outcome reverses against support: 2 refuses the skip and 0
            // allows it.
            Assert.Equal((false, true), (skip.CanSkip(man, false, upperHand), skip.CanSkip(man, false, new FormationAttackSupport(0))));
        }
    }
}
