/*
 * Writes a small Save object through LowLevelSerializerFactoryJson, reads it back with a second
 * serializer, and runs once with plain JSON and once with useBase64. The raw file must contain the
 * "playerName" key only in the plain case, while both runs must return the same name and year.
 */
using System.IO;
using UnityEngine;
using Vellezo.Cent.Common.Persistence.Serialization;
using Xunit;

namespace Cent.Tests.Common
{
    public class PersistenceTests
    {
        /// <summary>
        /// Only public get/set properties are written; the camel-case key checked below comes from
        /// PlayerName.
        /// </summary>
        public class Save
        {
            public string PlayerName { get; set; }
            public int Year { get; set; }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SaveFileIsWrittenAndReadBack(bool useBase64)
        {
            EngineHost.Reset();
            var factory = EngineHost.Asset<LowLevelSerializerFactoryJson>(f => EngineHost.Set(f, "useBase64", useBase64));
            string path = Path.Combine(Application.persistentDataPath, "slot1.sav");

            factory.MakeLowLevesSerializer().Write(path, new Save { PlayerName = "Marcus Aurelius", Year = 44 });
            Save read = factory.MakeLowLevesSerializer().Read(path).DataConverter.ConvertData<Save>();

            // Plain JSON shows the property key in the file text; with base64 it does not appear.
            Assert.Equal(useBase64, !File.ReadAllText(path).Contains("playerName"));
            Assert.Equal("Marcus Aurelius", read.PlayerName);
            Assert.Equal(44, read.Year);
        }
    }
}
