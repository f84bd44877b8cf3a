/*
 * Abstract asset that builds the low-level serializer; each subclass chooses the format.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public abstract class LowLevelSerializerFactory : ScriptableObject
    {
        public abstract ILowLevelSerializer MakeLowLevesSerializer();
    }
}
