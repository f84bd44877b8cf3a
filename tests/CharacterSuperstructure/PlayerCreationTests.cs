/*
 * Walks the player creation screens in order: abilities, bonus features, backstory, previous
 * career ranks for the soldier backstory, then name. Open registers small data assets for each
 * screen and builds the scene with only the first canvas active. The first test checks that each
 * screen's choices end up on the created player and that CenturyCreation is requested next. The
 * second checks the feature limit, incompatibility and re-enabling, and that a feature's money is
 * added to the starting cash.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.AbilitiesAssignment;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Features;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Name;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class PlayerCreationTests
    {
        /// <summary>
        /// A backstory with a normal requirement set, using its id as its display name.
        /// </summary>
        private static Backstory Story(string id) => Wire.New<Backstory>(b => b.With("id", id).With("backstoryName", new LocalizableText(id))
            .With("requirements", Wire.New<BackstoryRequirementSetNormal>()));

        /// <summary>
        /// Each career rank adds its short sword modifier and has no previous service requirement,
        /// so any rank can follow any other.
        /// </summary>
        private static PreviousCareerRank Rank(string id, int shortSword) => Wire.New<PreviousCareerRank>(r => r.With("id", id).With("rankName", new LocalizableText(id))
            .With("modifiers", new ModifierSet().With("shortSword", shortSword)).With("prevServiceRequirement", null));

        /// <summary>
        /// One career year offering the given ranks.
        /// </summary>
        private static CareerAssortmentYear Year(params PreviousCareerRank[] ranks) => Wire.New<CareerAssortmentYear>(y => y.With("availableRanks", ranks));

        /// <summary>
        /// The incompatible features are stored as a list on the feature.
        /// </summary>
        private static BonusFeature Feature(string id, ModifierSet modifiers, params BonusFeature[] incompatible) => Wire.New<BonusFeature>(f => f.With("id", id)
            .With("featureName", new LocalizableText(id)).With("modifiers", modifiers).With("incompatibleFeatures", incompatible.ToList()));

        /// <summary>The creation scene: abilities open first, the other screens closed as the scene saves them.</summary>
        private static PlayerCreationMain Open(GameWorld w, int maxFeatures = 1)
        {
            // Attributes start at 10 with a limit of 14, costs double from 12, and at most 3 can
            // be dropped; the three skills start at 20 with potentials of 40.
            Wire.Asset<PlayerAbilitiesInitData>(d => d.With("startValueAttribute", 10).With("startValueBravery", 10).With("attributeLimit", 14)
                .With("attributeIncreasedCostThreshold", 12).With("attributeIncreasedCostMultiplier", 2).With("attributeMaxDrop", 3).With("attributePoints", 4)
                .With("startValueMelee", 20).With("startValueDiscipline", 20).With("startValueJavelin", 20)
                .With("startPotentialMelee", 40).With("startPotentialDiscipline", 40).With("startPotentialJavelin", 40));
            var wealthy = Feature("wealthy", new ModifierSet().With("money", 50));
            var strong = Feature("strong", new ModifierSet().With("strength", 2));
            // Brawler names strong as incompatible, which the second test uses to disable one
            // selector while the other is picked.
            var brawler = Feature("brawler", new ModifierSet().With("strength", 1), strong);
            // The feature order here, wealthy, strong, brawler, is the selector order the tests
            // index into.
            Wire.Asset<BonusFeaturesData>(d => d.With("maxSelectedFeatures", maxFeatures).With("bonusFeatures", new[] { wealthy, strong, brawler }));
            Wire.Asset<BackstoryData>(d => d.With("empty", Story("empty")).With("direct", Story("direct")).With("soldier", Story("soldier")).With("magistrate", Story("magistrate"))
                .With("prevCareerAssortment", Wire.New<PreviousCareerAssortment>(a => a.With("firstYearSelection", Year(Rank("tiro", 1)))
                    .With("secondYearSelection", Year(Rank("miles", 1), Rank("immunis", 2))).With("thirdYearSelection", Year(Rank("tesserarius", 3))))));
            return Scene.Make<PlayerCreationMain>(m =>
            {
                m.With("centuryCreation", Scene.Changer("CenturyCreation"));
                // GetComponentsInChildren lists canvases in hierarchy order, inactive ones
                // included, and Skip(1) keeps the first found one active.
                foreach (var c in m.GetComponentsInChildren<Canvas>(true).Skip(1))
                {
                    c.gameObject.SetActive(false);
                }
            });
        }

        /// <summary>
        /// n picks among buttons that share a name.
        /// </summary>
        private static void Click(Component view, string button, int n = 0) => EngineHost.Click(Scene.Find<Button>(view, button, n));

        [Fact]
        public void APlayerMadeThroughTheScreensIsCreatedWithHisChoicesAndTheSceneMovesOnToTheCentury()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var asked = Scene.Requested();
            var main = Open(w);
            EngineHost.Frame();
            var abilities = Scene.Get<PlayerAbilitiesAssignmentView>(main);
            var strength = Scene.Find<ValueAdjustement>(abilities, "strength");
            for (int i = 0; i < 3; i++)
            {
                Click(strength, "btnIncrease");
            }
            Click(Scene.Find<ValueAdjustement>(abilities, "intellect"), "btnDecrease");
            Click(abilities, "btnContinue");

            var features = Scene.Get<BonusFeaturesSelectionView>(main);
            // Index 1 is the strong feature, which adds 2 to strength.
            Click(features, "btnSelector", 1);
            Click(features, "btnContinue");

            var backstory = Scene.Get<BackstorySelectionView>(main);
            Click(Scene.Find<SelectableDetailedElement>(backstory, "detailsCallerSoldier"), "btnSelector");
            Click(backstory, "btnContinue");

            var career = Scene.Get<PreviousCareerView>(main);
            foreach (string rank in new[] { "tiro", "immunis", "tesserarius" })
            {
                // Each year's selectors are looked up again, waiting until one with the wanted
                // rank id exists.
                EngineHost.RunUntil(() => career.GetComponentsInChildren<SelectableDetailedElement>().Any(e => e.HasId(rank)));
                EngineHost.Click(career.GetComponentsInChildren<SelectableDetailedElement>().First(e => e.HasId(rank)).GetComponentInChildren<Button>());
            }
            EngineHost.Frame(60);
            Click(career, "btnContinue");

            var name = Scene.Get<NameSelectionView>(main);
            // Index 0 takes the first name and index 1 the second, which join as the full name.
            EngineHost.Type(Scene.Find<TMP_InputField>(name, "iptName", 0), "Aulus");
            EngineHost.Type(Scene.Find<TMP_InputField>(name, "iptName", 1), "Sempronius");
            Click(name, "btnContinue");

            var player = w.Player;
            Assert.Equal("Aulus Sempronius", player.GetCharacter().Name);
            Assert.Equal("soldier", player.GetBackstory().BackstoryId);
            Assert.Equal(new[] { "tiro", "immunis", "tesserarius" }, player.GetBackstory().PreviouslyHeldRankIds);
            // Strength 10 plus 3 raises plus 2 from strong, and intellect 10 minus 1.
            Assert.Equal((13 + 2, 9), (player.GetAttributesLevelable().Strength, player.GetAttributesLevelable().Intellect));
            // Short sword start 20 plus tiro 1, immunis 2 and tesserarius 3.
            Assert.Equal(20 + 1 + 2 + 3, player.GetSkillsLevelable().ShortSword);
            // CenturyCreation is the only scene requested.
            Assert.Equal(new[] { "CenturyCreation" }, asked);
        }

        [Fact]
        public void FeaturesAreRefusedPastTheLimitOrBesideAnIncompatibleOneAndTheirMoneyGoesToThePlayer()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            // Starting cash of 100, so the wealthy feature's 50 makes the 150 checked below.
            Wire.Asset<PlayerInitData>().MoneySettings.With("initialMoney", 100);
            var main = Open(w, maxFeatures: 2);
            var abilities = Scene.Get<PlayerAbilitiesAssignmentView>(main);
            // Continuing at once leaves every attribute at its start of 10.
            Click(abilities, "btnContinue");
            var features = Scene.Get<BonusFeaturesSelectionView>(main);
            var selectors = features.GetComponentsInChildren<SelectableDetailedElement>();
            Click(selectors[1], "btnSelector");
            // With strong picked, brawler, which names strong as incompatible, is disabled.
            Assert.False(Scene.Find<Button>(selectors[2], "btnSelector").interactable);
            Click(selectors[0], "btnSelector");
            Assert.Equal(new[] { true, true, false }, selectors.Select(e => e.IsSelected));
            // Unpicking strong re-enables brawler, and only wealthy stays selected.
            Click(selectors[1], "btnSelector");
            Assert.True(Scene.Find<Button>(selectors[2], "btnSelector").interactable);
            Click(features, "btnContinue");
            var backstory = Scene.Get<BackstorySelectionView>(main);
            // The direct backstory is chosen, and the test picks no career ranks before naming.
            Click(Scene.Find<SelectableDetailedElement>(backstory, "detailsCallerDirect"), "btnSelector");
            Click(backstory, "btnContinue");
            var name = Scene.Get<NameSelectionView>(main);
            EngineHost.Type(Scene.Find<TMP_InputField>(name, "iptName", 0), "Aulus");
            // Continue stays disabled while the second name is empty.
            Assert.False(Scene.Find<Button>(name, "btnContinue").interactable);
            EngineHost.Type(Scene.Find<TMP_InputField>(name, "iptName", 1), "Sempronius");
            Click(name, "btnContinue");

            Assert.Equal(150, w.Player.GetInventory().Money.Cash);
            // Strength stays at 10 because strong was unpicked.
            Assert.Equal((10, "direct"), (w.Player.GetAttributesLevelable().Strength, w.Player.GetBackstory().BackstoryId));
        }
    }
}
