/*
 * Saves the player and the century through their persistence handlers, writing each record to a
 * JSON file and reading it back. A fresh world with a different seed then loads both records. The
 * test checks that name, rank, valor, expertise, inventory, decorations, principales' terms and
 * past ranks, pending notables and the century's strength come back as they were saved.
 */
using System.IO;
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation;
using Vellezo.Cent.Common.Persistence.Serialization;
using Vellezo.Cent.Items;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.CharacterSuperstructure
{
    public class PersistenceTests
    {
        /// <summary>Writes the record to a save file and reads it back, as the game's JSON serializer does.</summary>
        private static T Reloaded<T>(T record)
        {
            // The file is named after the record type, so a second save of the same type
            // overwrites the first.
            string path = Path.Combine(Application.persistentDataPath, typeof(T).Name);
            var serializer = new LowLevelSerializerJson(false, true);
            serializer.Write(path, record);
            // The record is read and converted back, so any field the serializer drops shows up as
            // a mismatch after loading.
            return serializer.Read(path).DataConverter.ConvertData<T>();
        }

        [Fact]
        public void ThePlayerAndHisCenturyComeBackFromASaveAsTheyWere()
        {
            EngineHost.Reset();
            var w = GameWorld.Make();
            var corona = Wire.New<Decoration>(d => d.With("id", "corona").With("decorationName", new LocalizableText("corona")));
            Wire.Asset<DecorationDatabase>(d => d.With("decorations", new[] { corona }));
            var player = w.Player;
            player.GetDecorations().AddDecoration(corona);
            // 130 valor XP comes back as level 1 with 30 XP, so the first level consumed 100.
            player.GetTraits().Valor.ModifyXp(130);
            player.GetExpertiseTracker().Sword = 2;
            // The hamata goes into the stash while the worn lorica stays, which both come back
            // separately.
            player.GetInventory().StoreArmor(Wire.Asset<ItemFactory>().MakeArmor(w.Items.GetArmor("hamata")));
            var people = w.Century.GetCenturyPeople();
            people.Signifer.Legionary.Decorations.AddDecoration(corona);
            people.Signifer.RegisterTurnPassage();
            people.Signifer.RegisterTurnPassage();
            people.Tesserarius.Legionary.PreviousPrincipalisRanks.AddPreviousRank("optio");
            people.PendingNotableIndividuals = 2;
            w.Century.GetExpertiseTracker().Unspent = 4;
            // Five men knocked out without characters, which the final strength comparison must
            // carry over.
            w.Century.GetSize().EnqueueNonCharacterKo(5);
            var players = Wire.Asset<PlayerPersistenceHandler>();
            var centuries = Wire.Asset<CenturyPersistenceHandler>();
            var savedPlayer = Reloaded(players.GetData());
            var savedCentury = Reloaded(centuries.GetData());

            EngineHost.Reset();
            // A different seed means any value that matches must have come from the save rather
            // than from regenerating the world.
            var fresh = GameWorld.Make(seed: 2);
            // The database is registered again after the reset so the saved corona id can be
            // resolved on load.
            Wire.Asset<DecorationDatabase>(d => d.With("decorations", new[] { corona }));
            Wire.Asset<PlayerPersistenceHandler>().LoadData(savedPlayer);
            Wire.Asset<CenturyPersistenceHandler>().LoadData(savedCentury);

            var loaded = fresh.Player;
            Assert.Equal(("Gaius Vellius Rufus", "centurion", 1, 2), (loaded.GetCharacter().Name, loaded.GetRank().Id, loaded.GetTraits().Valor.GetLevel(), loaded.GetExpertiseTracker().Sword));
            Assert.Equal(30, loaded.GetTraits().Valor.GetCurrentXp());
            Assert.Equal(("lorica", "hamata"), (loaded.GetInventory().TorsoArmor.WornItem.ItemId, loaded.GetInventory().GetFullStash().Single().ItemId));
            Assert.Equal(1, loaded.GetDecorations().GetQuantities().Single().Quantity);
            var century = fresh.Century;
            var loadedPeople = century.GetCenturyPeople();
            Assert.Equal(("Prima", "Cohors I", 4), (century.GetNameFull(), century.GetCohort(), century.GetExpertiseTracker().Unspent));
            // Compared with the original optio's name rather than a literal, since the name is
            // generated.
            Assert.Equal(people.Optio.Legionary.LegionaryName.GetCharacterName(), loadedPeople.Optio.Legionary.LegionaryName.GetCharacterName());
            Assert.Equal("corona", loadedPeople.Signifer.Legionary.Decorations.GetQuantities().Single().Decoration.Id);
            Assert.Equal("signum", loadedPeople.Signifer.Legionary.ContainedCharacter.Inventory.Ornaments.WornOrnaments.Single().ItemId);
            Assert.Equal((2, "optio", 2), (loadedPeople.Signifer.TurnsInOffice, loadedPeople.Tesserarius.Legionary.PreviousPrincipalisRanks.PreviousRankIds.Single(), loadedPeople.PendingNotableIndividuals));
            // Remaining men are compared with the saved world's count after the five knockouts.
            Assert.Equal(w.Century.GetSize().RemainingMen, century.GetSize().RemainingMen);
        }
    }
}
