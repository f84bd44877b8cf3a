/*
 * Holds raw JSON text and deserializes it with Json.NET on each ConvertData call, so the same text
 * can be read as different types.
 */
using Newtonsoft.Json;

namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public class ReadDataConverterJson : IReadDataConverter
    {
        private string readData;

        public ReadDataConverterJson(string readData)
        {
            this.readData = readData;
        }

        public T ConvertData<T>()
        {
            return JsonConvert.DeserializeObject<T>(readData);
        }
    }
}
