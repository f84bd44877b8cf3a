/*
 * Tests three century transfer steps: promotion into the first cohort with a newly built century,
 * the choice of a new optio, and the choice of the cohort an outside centurion moves to. Each test
 * resets the engine, builds a game world, and fills only the transfer assets it checks. It then
 * runs the factory or selector and checks the world's state. Where a scene change follows, it also
 * checks the scenes asked for through the scene request channel.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Characters;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class TransferTests
    {
        /// <summary>
        /// A promotion to the given rank; the player valor it asks for defaults to 0, so no valor
        /// is needed unless one is given.
        /// </summary>
        internal static PromotionRequirement Promotion(CenturionRank rank, int valor = 0) => Wire.New<PromotionRequirement>(p => p.With("rank", rank).With("valorPlayer", valor));

        [Fact]
        public void ACohortCommanderIsPromotedIntoTheFirstCohortWithANewCenturyAndTheOldOneArchived()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var asked = Scene.Requested();
            // The player starts at pilusPrior, level 5, flagged as a cohort commander; the asserts
            // below expect him to become princepsPrior, level 7.
            w.Player.SetRank(GameWorld.Rank("pilusPrior", 5, cohortCommander: true));
            var princeps = GameWorld.Rank("princepsPrior", 7, primi: true);
            var signifer = Wire.Asset<PrincipalesRankTable>().Signifer;
            var first = Wire.New<CohortAbilityIncrement>(c => c.With("cohort", new LocalizableText("Cohors Prima")).With("strength", 5).With("shortSword", 10));
            // The unit size of 70 is what the new century's RemainingMen reports below.
            Wire.Asset<CenturyTransferData>(d => d.With("unitSize", 70).With("centuryName", Wire.New<CenturyName>(n => n.With("nameFull", new LocalizableText("Secunda"))))
                .With("firstCohortStartingRank", GameWorld.Rank("hastatusPosterior", 6, primi: true)).With("firstCohortIncrements", first)
                .With("possibleFirstCohortPromotions", Wire.New<PromotionGroup>(g => g.With("maxJump", 1).With("possiblePromotions", new[] { Promotion(princeps), Promotion(GameWorld.Rank("primusPilus", 8, primi: true)) })))
                .With("legionAbilityBasis", Wire.New<LegionAbilityBasis>(b => b.With("legion", new LocalizableText("Legio X")).With("baseAttributes", CharacterAssets.Attributes(30))
                    .With("initialSkills", CharacterAssets.Skills(20)).With("potentialSkills", CharacterAssets.Skills(40)).With("incrementDivisorForInitialSkills", 2)))
                .With("existingLegionaries", new[] { Wire.New<ExistingLegionary>(l => l.With("principalisRank", (PrincipalisRank)signifer)), Wire.New<ExistingLegionary>(l => l.With("principalisRank", null)) }));
            // The narration is wrapped so that its Started count can be checked after the
            // transfer.
            var narration = Wire.Use(EngineHost.Asset<Narration>());
            var factory = Scene.Make<CenturyTransferFactory>(f =>
            {
                // A Context is added beside the factory's context detector so the test can resume
                // it at the end, which leads to the scene change.
                Scene.Get<GameContextDetector>(f).gameObject.AddComponent<Context>();
                Scene.Get<AfterTransfer>(f).With("nextScene", Scene.Changer("Camp")).With("afterTransferNarration", narration);
            });
            // One frame lets the factory's scene objects start and run the transfer before
            // anything is checked.
            EngineHost.Frame();

            var century = w.Century;
            Assert.Equal("princepsPrior", w.Player.GetRank().Id);
            Assert.Equal(("Secunda", "Cohors Prima", "Legio X", 70), (century.GetNameFull(), century.GetCohort(), century.GetLegion(), century.GetSize().RemainingMen));
            // Worked numbers: strength is the base 30 plus the cohort's 5, giving 35. Short sword
            // is the initial 20 plus the cohort's 10 divided by the divisor 2, giving 25. Charisma
            // has no increment and stays at 30, so 30 + 20 is 50.
            Assert.Equal((35, 20 + 5, 50), (century.GetAttributesLevelable().Strength, century.GetSkillsLevelable().ShortSword, century.GetAttributesLevelable().Charisma + 20));
            // The old century is archived in the player's past centuries under its cohort, Cohors
            // I.
            Assert.Equal("Cohors I", w.Player.GetPastCenturies().Centuries.Single().Affiliation.Cohort);
            Assert.Null(century.GetCenturyPeople().Optio);
            Assert.NotNull(century.GetCenturyPeople().Signifer);
            Assert.Single(century.GetCenturyPeople().NotableIndividuals);
            Assert.Equal(1, narration.Started);
            // Only after the context resumes is the Camp scene asked for.
            Scene.Get<Context>(factory).Resume();
            Assert.Equal(new[] { "Camp" }, asked);
        }

        [Fact]
        public void TheTesserariusChosenAsNewOptioIsPromotedAndTheTroopLikesIt()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var asked = Scene.Requested();
            var people = w.Century.GetCenturyPeople();
            // The optio is removed first, so there is a post for the transfer to fill.
            people.RemoveOptio();
            var tesserarius = people.Tesserarius.Legionary;
            int troop = w.Player.GetOpinions().Troop.GetCurrentXp();
            // Choosing the tesserarius changes the troop opinion by +30, and choosing the evocatus
            // changes it by -10.
            Wire.Asset<TransferOptioConfiguration>(c => c.With("troopOpinionTesserarius", 30).With("troopOpinionEvocatus", -10));
            // The consequence template's NAME and VAL are filled in, which gives the "troop +30"
            // line checked below.
            Wire.Prefab<Vellezo.Cent.CharacterSuperstructure.UI.Transfer.TransferOptioView>().With("consequenceTpl", new LocalizableText("NAME VAL"));
            Scene.Make<TransferOptioFactory>(f => f.With("rankOptio", (PrincipalisRank)Wire.Asset<PrincipalesRankTable>().Optio).With("nextScene", Scene.Changer("Camp")));
            var view = EngineHost.All<Vellezo.Cent.CharacterSuperstructure.UI.Transfer.TransferOptioView>().Single();
            var done = Scene.Find<UnityEngine.UI.Button>(view, "btnDone");
            // Done stays disabled until a candidate is selected.
            Assert.False(done.interactable);

            // The evocatus is selected first and the tesserarius second; the shown consequence is
            // +30, so the later selection is the one that counts.
            EngineHost.Toggle(Scene.Find<UnityEngine.UI.Toggle>(Scene.Find<Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.OptioCandidateDetail>(view, "candidateEvocatus"), "tglSelection"), true);
            EngineHost.Toggle(Scene.Find<UnityEngine.UI.Toggle>(Scene.Find<Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.OptioCandidateDetail>(view, "candidateTesserarius"), "tglSelection"), true);
            Assert.EndsWith("[btnDone]|troop +30|", Scene.Shown());
            EngineHost.Click(done);

            // The same legionary object moves from the tesserarius post to the optio post, leaving
            // the tesserarius post empty.
            Assert.Same(tesserarius, people.Optio.Legionary);
            Assert.Null(people.Tesserarius);
            Assert.Equal(troop + 30, w.Player.GetOpinions().Troop.GetCurrentXp());
            Assert.Equal(new[] { "Camp" }, asked);
        }

        [Fact]
        public void ACenturionOutsideTheFirstCohortMovesToTheBestCohortHeQualifiesForOrElseTheNextAboveHis()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            // A cohort requirement with a status, a player valor and a Caesar opinion threshold;
            // its increment carries only the cohort's name.
            CohortPromotionRequirement Cohort(string name, int status, int valor, int caesar) => Wire.New<CohortPromotionRequirement>(c => c.With("status", status)
                .With("valorPlayer", valor).With("opinionCaesar", caesar).With("cohortIncrement", Wire.New<CohortAbilityIncrement>(i => i.With("cohort", new LocalizableText(name)))));
            var data = Wire.Asset<CenturyTransferData>(d => d.With("reputationBasedCohorts", new[] { Cohort("Cohors I", 1, 0, 0), Cohort("Cohors II", 2, 0, 9), Cohort("Cohors III", 3, 5, 0) })
                .With("worstCohortIncrements", Wire.New<CohortAbilityIncrement>(i => i.With("cohort", new LocalizableText("Cohors X")))));
            var selector = new CohortTransferSelector(Wire.Asset<Vellezo.Cent.Characters.Traits.CenturyValorFactory>());
            // The first assert expects the world's player to qualify for Cohors II but not Cohors
            // III.
            Assert.Equal("Cohors II", selector.SelectCohort(data, w.Entities).Cohort.LocalizationKey);
            // 500 more valor XP lets the player meet Cohors III's valor threshold, and the higher
            // cohort is then chosen.
            w.Player.GetTraits().Valor.ModifyXp(500);
            Assert.Equal("Cohors III", selector.SelectCohort(data, w.Entities).Cohort.LocalizationKey);
        }
    }
}
