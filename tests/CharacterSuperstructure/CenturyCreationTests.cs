/*
 * Builds a century through the creation scene and checks the result. FirstCenturyData supplies the
 * century's name, cohort, size and base values, and the optio selection lists two candidates. The
 * test picks the second candidate, accepts the optio and summary screens in that order, and checks
 * that the century is built from the data, with the chosen optio, and that only the Prologue scene
 * is requested.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Characters;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class CenturyCreationTests
    {
        /// <summary>
        /// Every candidate shares current skills of 30 and potentials of 50, so only the attribute
        /// level and previous ranks tell two candidates apart.
        /// </summary>
        private static OptioCandidateData Candidate(string id, int attributes, params PrincipalisRank[] ranks) => Wire.New<OptioCandidateData>(c => c.With("candidateId", id)
            .With("attributes", CharacterAssets.Attributes(attributes)).With("skillsCurrent", CharacterAssets.Skills(30)).With("skillsPotential", CharacterAssets.Skills(50)).With("previousRanks", ranks));

        [Fact]
        public void TheChosenOptioLeadsTheCenturyMadeFromTheAcceptedSummaryAndThePrologueFollows()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var asked = Scene.Requested();
            var tesserarius = Wire.Asset<PrincipalesRankTable>().Tesserarius;
            // The name comes from the world's own century data, which is why the century reads
            // back as Prima; the cohort list has one entry, so Cohors II is the only possible
            // pick.
            Wire.Asset<FirstCenturyData>(d => d.With("unitSize", 60).With("centuryName", w.CenturyData.CenturyName).With("legion", new LocalizableText("Legio IX"))
                .With("possibleCohorts", new[] { new LocalizableText("Cohors II") }).With("physicalAttribute", 35).With("shortSword", 25));
            var main = Scene.Make<CenturyCreationMain>(m => m.With("prologue", Scene.Changer("Prologue")).With("optioSelectionFactory", Scene.Get<OptioSelectionFactory>(m)
                .With("candidatesInitData", new[] { Candidate("first", 40), Candidate("second", 50, (PrincipalisRank)tesserarius) })));
            var summary = Scene.Get<CenturySummaryView>(main);
            // Deactivated before the first frame runs, so the optio selection is the screen the
            // test works through first.
            summary.transform.GetChild(0).gameObject.SetActive(false);
            EngineHost.Frame();
            var optio = Scene.Get<OptioSelectionView>(main);
            // Index 1 is the second candidate, attributes 50 and a former tesserarius, which the
            // strength and rank assertions check.
            EngineHost.Toggle(optio.GetComponentsInChildren<Toggle>()[1], true);
            EngineHost.Click(Scene.Find<Button>(optio, "btnContinue"));
            EngineHost.Click(Scene.Find<Button>(summary, "btnContinue"));

            var century = w.Century;
            var chosen = century.GetCenturyPeople().Optio.Legionary;
            Assert.Equal(("Prima", "Cohors II", 60), (century.GetNameFull(), century.GetCohort(), century.GetSize().RemainingMen));
            Assert.Equal(35, century.GetAttributesLevelable().Strength);
            Assert.Equal((50, "tesserarius"), (chosen.TrainablePerson.Attributes.Strength, chosen.PreviousPrincipalisRanks.PreviousRankIds.Single()));
            // Exactly one scene change, to the Prologue, is requested after the summary is
            // accepted.
            Assert.Equal(new[] { "Prologue" }, asked);
        }
    }
}
