/*
 * Extension helpers for reading optional entries during custom deserialization. They turn the
 * SerializationException that GetValue throws for a missing name into either a false result or a
 * fallback value.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Common.Extensions
{
    public static class SerializationInfoExtensions
    {
        public static bool TryGetValue<T>(this SerializationInfo serializationInfo, string name, out T value)
        {
            try
            {
                value = (T)serializationInfo.GetValue(name, typeof(T));
                return true;
            }
            catch (SerializationException)
            {
                value = default(T);
                return false;
            }
        }


        public static T GetValueOrDefault<T>(this SerializationInfo serializationInfo, string name, Lazy<T> defaultValue)
        {
            try
            {
                return (T)serializationInfo.GetValue(name, typeof(T));
            }
            catch (SerializationException)
            {
                // The Lazy default is evaluated only when the entry is missing, so an expensive
                // fallback costs nothing when the value is present.
                return defaultValue.Value;
            }
        }
    }
}
