/*
 * Saves a battle at its lull checkpoint and resumes it from that save. An autosave request handler
 * writes the battle persistence handler's data to a JSON file, standing in for the game's save.
 * The test clears the battle, reopens the Battle scene and loads the file back. It then compares
 * lull and engagement counts, both cohesions and the front line with values taken before saving,
 * and plays the resumed battle until it finishes.
 */
using System.IO;
using System.Linq;
using Cent.Tests.Items;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.Lull.UI;
using Vellezo.Cent.Combat.Formation.Persistence;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Common.Persistence.Serialization;
using Xunit;
using static Cent.Tests.Battle.BattleScene;

namespace Cent.Tests.Battle
{
    public class PersistenceTests
    {
        [Fact]
        public void ABattleSavedAtItsLullCheckpointIsResumedFromTheSaveWithItsFormationsLinesAndTime()
        {
            var scene = Build();
            // A lull save period of 1 makes the first lull a save checkpoint.
            Wire.Asset<SaveLullConfiguration>(c => c.With("saveLullsPeriod", 1));
            var handler = Wire.Asset<BattlePersistenceHandler>();
            string file = Path.Combine(Application.persistentDataPath, "battle.json");
            // What the game's save does at a checkpoint: the battle's data written with the rest of the game.
            Wire.Asset<PersistenceInvoker>().SaveAutoRequested += (s, checkpoint) => new LowLevelSerializerJson(false, false).Write(file, handler.GetData());
            scene.Launch();
            Assert.True(PlayUntil(() => View<LullView>() != null));
            // The file appears only when the checkpoint's autosave request fires during the lull.
            Assert.True(PlayUntil(() => File.Exists(file)));
            // Taken after the save, while the battle sits in the lull, so they match what was
            // written.
            int enemy = scene.Enemy.Battalion.BattalionStats.Cohesiveness.Cohesion, player = scene.Player.Battalion.BattalionStats.Cohesiveness.Cohesion;
            var lines = scene.Player.GetFirstLiners(false).Select(c => c.Id).ToList();

            // What loading that save does: the battle's scene opened again, then the battle made from the saved data.
            handler.ClearBattle();
            SceneManager.LoadScene("Battle");
            // One frame lets the reloaded scene come up before the saved data is loaded into it.
            EngineHost.Frame();
            handler.LoadData(new LowLevelSerializerJson(false, false).Read(file).DataConverter.ConvertData<SavedBattle>());
            // The resumed battle is read from the handler's private field through reflection.
            var resumed = Get<BattlePersistenceData>(handler, "battleReaderForSave");
            var battle = (Vellezo.Cent.Combat.Formation.Battle)resumed.BattleTime;
            // Traced: the save came at the first lull, after two engagements.
            Assert.Equal((1, 2), (battle.LullCount, battle.EngagementCount));
            Assert.Equal((enemy, player), (resumed.EnemyFormation.Battalion.BattalionStats.Cohesiveness.Cohesion, resumed.PlayerFormation.Battalion.BattalionStats.Cohesiveness.Cohesion));
            Assert.Equal(lines, resumed.PlayerFormation.GetFirstLiners(false).Select(c => c.Id));
            bool finished = false;
            battle.BattleFinished += (s, e) => finished = true;
            // The resumed battle must be able to run to the end, not only hold its values.
            Assert.True(PlayUntil(() => finished));
        }
    }
}
