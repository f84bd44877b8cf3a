/*
 * Saves a camp with sword training at the stress threshold, rewrites the version stored in the
 * save file, and loads it back. It then checks whether the older-version alert appears and closes.
 */
using System.IO;
using System.Text.RegularExpressions;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Stress;
using Xunit;

namespace Cent.Tests.Main
{
    public class OldSaveTests
    {
        /// <summary>The boot's check warns of sword or shield training at the stress threshold in saves older than 1.0 ("b" ignored).</summary>
        [Theory]
        [InlineData("0.9.4b", true)]
        [InlineData("1.0b", false)]
        public void ALoadedSaveOfAnOlderVersionIsReviewedAndItsAlertShown(string version, bool old)
        {
            EngineHost.Reset();
            var s = MainScene.Make();
            s.ToCamp();
            Wire.Asset<StressConfiguration>().With("meleeHigh", 2);
            // The threshold and the intensity are both 2, so the saved training meets the
            // condition the alert is about.
            Wire.Asset<TrainingAccessor>().GetPlayerAccessor().GetTrainingPlan().Sword.Intensity = 2;
            MainScene.Pause();
            MainScene.Click("Save");
            MainScene.Click("New save");
            EngineHost.Type(MainScene.Find<TMP_InputField>("Name"), "Gallia");
            MainScene.Click("OK");
            string file = Path.Combine(Application.persistentDataPath, "saves", "0000010-Gallia");
            // Replaces every JSON "version" string in the file with the test's version and leaves
            // the rest of the save as written.
            File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "\"version\":\"[^\"]*\"", $"\"version\":\"{version}\""));

            MainScene.Click("Load");
            MainScene.Click("Gallia");
            MainScene.Click("Load");

            Assert.Empty(s.Errors);
            const string alert = "This save comes from an older version: sword or shield training at 2 or more now adds stress.";
            // The alert must be followed directly by its Continue button, and it appears only for
            // the older version.
            Assert.Equal(old, EngineHost.Screen().Contains(alert + "\n    [Continue]"));
            if (old)
            {
                MainScene.Click("Continue");
                Assert.DoesNotContain(alert, EngineHost.Screen());
            }
        }
    }
}
