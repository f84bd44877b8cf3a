/*
 * Checks how the century's principales and notable individuals change. One test generates a
 * notable from a chosen attribute tier, with one-entry name lists so that the name is known in
 * advance. Two tests appoint through AppointView: a notable becomes signifer and receives the
 * standard, and a signifer who has served a turn becomes optio, handing his standard back and
 * having his old rank recorded.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Localization.Names;
using Vellezo.Cent.Modal.UI.Confirms;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class PeopleTests
    {
        [Fact]
        public void ANotableGeneratedFromTheChosenTierJoinsTheCenturyWithinItsRange()
        {
            EngineHost.Reset();
            // Without signifer and tesserarius data the century starts with neither post filled.
            var w = GameWorld.Make(fill: g => g.CenturyData.With("signiferData", null).With("tesserariusData", null));
            // The optio Marcus Petronius already holds the only praenomen and nomen the lists offer.
            Wire.Asset<PersonGenerationHelpersFactory>(f => f.With("accessorPraenomina", Wire.New<NameListAccessor>(a => a.AvailableNames = new GameWorld.Names("Marcus")))
                .With("accessorNomina", Wire.New<NameListAccessor>(a => a.AvailableNames = new GameWorld.Names("Petronius"))));
            var prefab = Scene.Prefab<PersonGenerationView>();
            // Wires the prefab's toggle group to every tier selector's toggle, inactive ones
            // included, before the view is opened.
            Scene.Get<MultiToggleGroup>(prefab).With("containedToggles", prefab.GetComponentsInChildren<AbilityToTierSelector>(true).Select(s => Scene.Find<Toggle>(s, "tglSelection")));
            var opener = Scene.Make<PeopleCreationViewOpener>(o => o.With("viewPersonGenerationPrefab", prefab));
            var view = (PersonGenerationView)opener.OpenPersonGeneration();
            // Nurturing bounds of 0 and 10; the strength range asserted below sits 5 to 10 above
            // the base of 40.
            Wire.Asset<PersonGenerationFactory>().MakeController(view, new GenerationNurturing(0, 10), null);
            var strength = Scene.Find<Toggle>(Scene.Find<AbilityToTierSelector>(view, "selectorStrength"), "tglSelection");
            var confirm = Scene.Find<Button>(view, "btnConfirm");
            // Confirm stays disabled until some tier is chosen.
            Assert.False(confirm.interactable);

            EngineHost.Toggle(strength, true);
            EngineHost.Click(confirm);
            var generate = Scene.Find<Button>(view, "btnGenerate");
            // RunUntil's result is asserted, so a generate button that never becomes usable fails
            // here and not at the click.
            Assert.True(EngineHost.RunUntil(() => generate.gameObject.activeInHierarchy && generate.interactable, 600));
            EngineHost.Click(generate);

            var notable = w.Century.GetCenturyPeople().NotableIndividuals.Single();
            Assert.Equal("Marcus Petronius", notable.LegionaryName.GetCharacterName());
            // The chosen attribute lands 5 to 10 above 40, while an unchosen one such as charisma
            // stays within 5 of 40.
            Assert.InRange(notable.TrainablePerson.Attributes.Strength, 40 + 5, 40 + 10);
            Assert.InRange(notable.TrainablePerson.Attributes.Charisma, 40 - 5, 40 + 5);
            // After confirming, the chosen tier's toggle is locked.
            Assert.False(strength.interactable);
        }

        [Fact]
        public void ANotableAppointedSigniferTakesThePostAndItsStandard()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var people = w.Century.GetCenturyPeople();
            // The tesserarius's legionary is held, his post removed, and he is then added back as
            // a notable, which keeps his inventory.
            var notable = people.Tesserarius.Legionary;
            people.RemoveSignifer();
            people.RemoveTesserarius();
            people.AddNotableIndividual(notable);
            var opener = Scene.Make<PeopleCreationViewOpener>(o => o.With("viewAppointPrefab", Scene.Prefab<AppointView>()));
            var view = (AppointView)opener.OpenAppoint();
            Wire.Asset<AppointFactory>().MakeController(view, Wire.Asset<PrincipalesRankTable>().Signifer);

            // The last slot is clicked, assumed here to hold the notable.
            var slot = view.GetComponentsInChildren<AppointSlot>().Last();
            EngineHost.Click(Scene.Find<Button>(slot, "btnAppoint"));
            EngineHost.Click(Scene.Find<Button>(EngineHost.All<ModalConfirmView>().Single(), "btnOk"));

            Assert.Same(notable, people.Signifer.Legionary);
            Assert.Empty(people.NotableIndividuals);
            var inventory = notable.ContainedCharacter.Inventory;
            // The new signifer wears the signum and holds a parma.
            Assert.Equal(("signum", "parma"), (inventory.Ornaments.WornOrnaments.Single().ItemId, inventory.Shield.HeldShield.ItemId));
        }

        [Fact]
        public void OnlyAPrincipalisServedAtLeastATurnMayMoveUpAndASignifierLeavesHisStandardBehind()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var people = w.Century.GetCenturyPeople();
            people.RemoveOptio();
            var signifer = people.Signifer.Legionary;
            // One turn in office is what lets the signifer move up; the second slot, whose holder
            // has not served a turn, gets no appoint button.
            people.Signifer.RegisterTurnPassage();
            // The century's typical restriction, which the last assertion reads back as the scutum
            // he holds after leaving the post.
            Wire.Asset<SigniferEquipper>().With("centuryTypicalRestriction", Wire.New<EqRestriction>(r => r.With("restrictedShields", new[] { ShieldType.ItalicScutum })));
            var opener = Scene.Make<PeopleCreationViewOpener>(o => o.With("viewAppointPrefab", Scene.Prefab<AppointView>()));
            var view = (AppointView)opener.OpenAppoint();
            Wire.Asset<AppointFactory>().MakeController(view, Wire.Asset<PrincipalesRankTable>().Optio);
            var slots = view.GetComponentsInChildren<AppointSlot>(true);
            // Inactive slots are included in the search so that the hidden button can be checked
            // as well.
            Assert.Equal(new[] { true, false }, slots.Select(s => Scene.Find<Button>(s, "btnAppoint").gameObject.activeSelf));

            EngineHost.Click(Scene.Find<Button>(slots[0], "btnAppoint"));
            EngineHost.Click(Scene.Find<Button>(EngineHost.All<ModalConfirmView>().Single(), "btnOk"));

            Assert.Same(signifer, people.Optio.Legionary);
            Assert.Null(people.Signifer);
            var inventory = signifer.ContainedCharacter.Inventory;
            Assert.Equal((0, "scutum"), (inventory.Ornaments.WornOrnaments.Count, inventory.Shield.HeldShield.ItemId));
            // The post he left is added to his previous ranks.
            Assert.Contains("signifer", signifer.PreviousPrincipalisRanks.PreviousRankIds);
        }
    }
}
