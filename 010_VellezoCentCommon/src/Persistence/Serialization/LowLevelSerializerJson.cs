/*
 * Reads and writes save files as whole-file JSON text, optionally wrapped in Base64. Write
 * serializes with camelCase property names and writes the string in one go. Read loads the text,
 * unwraps it when useBase64 is set, and defers parsing to a ReadDataConverterJson.
 */
using Vellezo.Cent.Common.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.IO;
using UnityEngine;

namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public class LowLevelSerializerJson : ILowLevelSerializer
    {
        private bool prettyPrint;
        private bool useBase64;

        public LowLevelSerializerJson(bool prettyPrint, bool useBase64)
        {
            this.prettyPrint = prettyPrint;
            this.useBase64 = useBase64;
        }

        public SerializedReadData Read(string gameFullPath)
        {
            string data = File.ReadAllText(gameFullPath);
            if (useBase64)
            {
                data = Encryption.Base64Decode(data);
            }
            // The version attached here is the running application's version, not one read from
            // the file.
            return new SerializedReadData(Application.version, new ReadDataConverterJson(data));
        }

        public void Write(string gameFullPath, object objToWrite)
        {
            Formatting formatting = prettyPrint ? Formatting.Indented : Formatting.None;
            JsonSerializerSettings settings = new JsonSerializerSettings();
            // camelCase applies to property names on write; Json.NET matches names
            // case-insensitively on read by default, so the types still deserialize.
            settings.ContractResolver = new CamelCasePropertyNamesContractResolver();
            string serialized = JsonConvert.SerializeObject(objToWrite, formatting, settings);
            if (useBase64)
            {
                // A file written with one useBase64 setting must be read back with the same
                // setting.
                serialized = Encryption.Base64Encode(serialized);
            }
            File.WriteAllText(gameFullPath, serialized);
        }
    }
}
