/*
 * Wraps an already built object and returns it through a plain cast, which throws if T does not
 * match the object's type.
 */
namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public class SimpleReadDataConverter : IReadDataConverter
    {
        private object readData;

        public SimpleReadDataConverter(object readData)
        {
            this.readData = readData;
        }

        public T ConvertData<T>()
        {
            return (T)readData;
        }
    }
}
