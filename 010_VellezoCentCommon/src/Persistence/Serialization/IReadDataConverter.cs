/*
 * Converts already read data into a type T chosen by the caller.
 */
namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public interface IReadDataConverter
    {
        T ConvertData<T>();
    }
}
