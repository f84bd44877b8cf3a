/*
 * Checks that a camp's state survives a save and load. The test builds a two-turn camp whose
 * second turn offers one non-repeatable happening, fills the slots and passes a turn. It then has
 * the happening, marks a hardship and a specialization, buys the shop's only item and confirms the
 * troop's fun. The camp, training and happening persistence handlers' data are written into one
 * JSON file. After a reset, the training and happening data are given while the camp is built, and
 * the camp data is loaded once its scene is up. The asserts compare the turn, training plan,
 * specialization, used happenings, shop and fun toggle with what was done.
 */
using System.IO;
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Persistence;
using Vellezo.Cent.Camp.Persistence.Happenings;
using Vellezo.Cent.Camp.Persistence.Training;
using Vellezo.Cent.Camp.Trading.Misc.UI;
using Vellezo.Cent.Camp.Trading.Shop.UI;
using Vellezo.Cent.Camp.Trading.UI;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Modal.UI.Confirms;
using Vellezo.Cent.Common.Persistence.Serialization;
using Xunit;

namespace Cent.Tests.Camp
{
    public class CampPersistenceTests
    {
        /// <summary>The camp's part of a save file.</summary>
        public class Save
        {
            public SavedCamp Camp { get; set; }
            public SavedTraining Training { get; set; }
            public SavedHappening Happenings { get; set; }
        }

        /// <summary>
        /// The first turn is plain. The second offers a cluster with one happening at the palisade
        /// building, which the test has after passing the turn.
        /// </summary>
        private static Vellezo.Cent.Camp.Turns.CampTurn[] Turns(CampScene c) => new[] { c.Turn(), c.Turn().With("randomHappenings",
            Wire.New<RandomHappeningCluster>(r => r.With("availableHappenings", new[] { Wire.New<RandomHappening>(x => x.With("happening", c.Happening("palisade", c.Building))) }))) };

        [Fact]
        public void TheCampItsTrainingAndHappeningsAreSavedAndLoadedBack()
        {
            EngineHost.Reset();
            var s = CampScene.Make(Turns);
            CampTurnTests.FillSlots(s);
            CampTurnTests.NextTurn(s);
            // Going to the building has the turn's happening, so it is marked as used.
            CampScene.Click(s.View, "interactableNotices/btnGoToBuilding");
            // The added money is meant to cover the shop purchase below.
            s.World.Player.GetInventory().Money.ChangeMoney(1000);
            s.Player.TrainingPlan.Hardship.IsActive = true;
            // The first legionary is the one given a sword specialization and checked after the
            // load.
            long optio = s.World.Century.GetCenturyPeople().GetAllLegionaries().First().ContainedCharacter.Id;
            s.Troop.SetSpecialization(optio, Wire.Asset<SpecializationConfiguration>().Sword);
            CampScene.Click(s.View, "openerTrading/btnOpener");
            // Right-clicking the shop's single item starts a purchase, and the confirm below
            // completes it.
            TradingTests.RightClick(TradingTests.Items(EngineHost.All<ShopView>().Single(), "displayShop").Single());
            CampScene.Click(EngineHost.All<ModalConfirmView>().Single(), "btnOk");
            EngineHost.Toggle(EngineHost.All<TradingView>().Single().transform.Find("tabSelector/tglMisc").GetComponent<Toggle>(), true);
            var misc = EngineHost.All<TradingMiscView>().Single();
            EngineHost.Toggle(misc.transform.Find("selectionMaker/tglFunTroop").GetComponent<Toggle>(), true);
            // Confirms the troop's fun for this camp, which locks its toggle after the load.
            CampScene.Click(misc, "btnConfirm");
            string path = Path.Combine(Application.persistentDataPath, "camp.sav");
            var serializer = EngineHost.Asset<LowLevelSerializerFactoryJson>().MakeLowLevesSerializer();
            // The data is taken from each handler at the same moment so that the three parts
            // agree.
            serializer.Write(path, new Save { Camp = Wire.Asset<CampPersistenceHandler>().GetData(), Training = Wire.Asset<TrainingPersistenceHandler>().GetData(),
                Happenings = Wire.Asset<HappeningPersistenceHandler>().GetData() });
            Assert.Empty(s.Errors);

            // A new run of the game loads the file: happenings and training first, the camp once its scene is open.
            var saved = serializer.Read(path).DataConverter.ConvertData<Save>();
            EngineHost.Reset();
            s = CampScene.Make(Turns, training: saved.Training, happenings: saved.Happenings);
            // Until the camp data is loaded, the rebuilt camp shows turn 1.
            Assert.Equal("1", s.Find<TMPro.TMP_Text>("turnDisplay/txtTurnCurrent").text);
            Wire.Asset<CampPersistenceHandler>().LoadData(saved.Camp);

            // The camp data restores the turn that was reached before saving.
            Assert.Equal("2", s.Find<TMPro.TMP_Text>("turnDisplay/txtTurnCurrent").text);
            // The intensities of 2, the hardship and the sword specialization come back from the
            // training data.
            Assert.Equal((2, 2, true, "sword"), (s.Player.TrainingPlan.Sword.Intensity, s.Troop.TrainingPlan.Strength.Intensity, s.Player.TrainingPlan.Hardship.IsActive,
                s.Troop.GetSpecialization(optio).SpecializationId));
            // The next-turn button is not shown as off, so the loaded turn can still be passed.
            Assert.DoesNotContain("[btnNextTurn] (off)", EngineHost.Screen());
            // The turn's happening was had and can't come again; the pilum was bought and the troop's fun had this camp.
            Assert.False(s.View.transform.Find("interactableNotices/btnGoToBuilding").gameObject.activeSelf);
            // The palisade happening is recorded as used, so it can't come again.
            Assert.Equal(new[] { "palisade" }, s.Happenings.GetRandomTracker().UsedNonRepeatable);
            CampScene.Click(s.View, "openerTrading/btnOpener");
            // The shop's only item was bought, so the shop stays empty.
            Assert.Empty(TradingTests.Items(EngineHost.All<ShopView>().Single(), "displayShop"));
            EngineHost.Toggle(EngineHost.All<TradingView>().Single().transform.Find("tabSelector/tglMisc").GetComponent<Toggle>(), true);
            // The fun already had this camp leaves its toggle not interactable.
            Assert.False(EngineHost.All<TradingMiscView>().Single().transform.Find("selectionMaker/tglFunTroop").GetComponent<Toggle>().interactable);
            Assert.Empty(s.Errors);
        }
    }
}
