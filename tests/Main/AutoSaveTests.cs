/*
 * Saves through the persistence invoker in a camp, then checks the files written and how the pause
 * menu's save and load lists show them. It also covers deletion with and without confirmation.
 */
using Cent.Tests.Battle;
using UnityEngine;
using Vellezo.Cent.Common.Persistence;
using Xunit;

namespace Cent.Tests.Main
{
    public class AutoSaveTests
    {
        [Fact]
        public void AutosavesRotateThroughTheirSlotsBesideTheQuickAndBattleSavesWhichTheSaveListHides()
        {
            EngineHost.Reset();
            var s = MainScene.Make();
            s.ToCamp();
            var invoker = Wire.Asset<PersistenceInvoker>();

            for (int i = 0; i < 4; i++)
            {
                // Four autosaves are made but only three autosave files remain, so one slot is
                // written twice.
                invoker.OnSaveAutoRequest();
            }
            invoker.OnSaveAutoRequest(isBattle: true);
            invoker.OnSaveQuickRequest();

            Assert.Empty(s.Errors);
            Assert.Equal(new[] { "0000001-quicksave", "0000002-autosave-1", "0000003-autosave-2", "0000004-autosave-3", "0000005-battle" }, MainScene.Files());
            // The stored next autosave slot is 1 after these saves.
            Assert.Equal(1, PlayerPrefs.GetInt("nextAutoSaveSlot"));
            MainScene.Pause();
            MainScene.Click("Save");
            // The save list shows no selectable entries for the existing files.
            Assert.DoesNotContain("[ ] ", EngineHost.Screen());
            MainScene.Click("Back");
            MainScene.Click("Load");
            MainScene.Click("autosave-3");
            // Selecting the battle save replaces autosave-3 as the selection, so Delete removes
            // the battle file.
            MainScene.Click("battle");
            MainScene.Click("Delete");
            MainScene.Click("OK");
            Assert.Equal(new[] { "0000001-quicksave", "0000002-autosave-1", "0000003-autosave-2", "0000004-autosave-3" }, MainScene.Files());
            Assert.Contains("[ ] autosave-3", EngineHost.Screen());
            // With nothing selected after the delete, Load is disabled.
            Assert.Contains("[Load] (off)", EngineHost.Screen());

            // With the confirm stopped, delete goes ahead without asking.
            PlayerPrefs.SetInt("stopConfirmDelete", 1);
            MainScene.Click("autosave-3");
            MainScene.Click("Delete");
            Assert.Equal(new[] { "0000001-quicksave", "0000002-autosave-1", "0000003-autosave-2" }, MainScene.Files());
        }
    }
}
