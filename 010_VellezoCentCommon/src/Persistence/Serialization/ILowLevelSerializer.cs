/*
 * Reads serialized data from a path and writes an object to a path.
 */
namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public interface ILowLevelSerializer
    {
        SerializedReadData Read(string pathToRead);
        void Write(string pathToWrite, object objToWrite);
    }
}
