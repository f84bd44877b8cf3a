/*
 * Adapts a low-level serializer to typed reads and writes of T at a full path.
 */
using Vellezo.Cent.Common.Persistence.Serialization;

namespace Vellezo.Cent.Persistence
{
    public class SerializerConverter<T>
    {
        private ILowLevelSerializer serializer;

        public SerializerConverter(ILowLevelSerializer serializer)
        {
            this.serializer = serializer;
        }

        public T Read(string gameFullPath)
        {
            // The raw read result is converted to T through its DataConverter, while Write passes
            // the object through unchanged.
            return serializer.Read(gameFullPath).DataConverter.ConvertData<T>();
        }

        public void Write(string gameFullPath, T saveData)
        {
            serializer.Write(gameFullPath, saveData);
        }
    }
}
