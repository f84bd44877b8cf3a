/*
 * Builds JSON serializers configured from two inspector flags: indented output and Base64
 * wrapping. Each call returns a new instance.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public class LowLevelSerializerFactoryJson : LowLevelSerializerFactory
    {
        [SerializeField]
        private bool prettyPrint;
        [SerializeField]
        private bool useBase64;

        public override ILowLevelSerializer MakeLowLevesSerializer()
        {
            return new LowLevelSerializerJson(prettyPrint, useBase64);
        }
    }
}
