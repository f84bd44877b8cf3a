/*
 * Maps a value of type T to an altered value of the same type.
 */
namespace Vellezo.Cent.Common.General
{
    public interface IValueAlterator<T>
    {
        T AlterateValue(T value);
    }
}
