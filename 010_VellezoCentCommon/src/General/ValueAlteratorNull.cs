/*
 * Pass-through IValueAlterator that returns each value unchanged.
 */
namespace Vellezo.Cent.Common.General
{
    public class ValueAlteratorNull<T> : IValueAlterator<T>
    {
        public T AlterateValue(T value)
        {
            return value;
        }
    }
}
