using System;
using UnityEngine;

namespace Vellezo.Cent
{
    /// <summary>
    /// Editor checks called from OnValidate: they report serialized fields left unset or out of
    /// range.
    /// </summary>
    public static class ValidationExtensions
    {
        /// <summary>
        /// Warns once for each of the given serialized references that is not set.
        /// </summary>
        public static void CheckNull(this MonoBehaviour behaviour, params object[] references)
        {
            for (int i = 0; i < references.Length; i++)
            {
                if (IsNull(references[i]))
                {
                    Debug.LogWarning($"{behaviour.name} ({behaviour.GetType().Name}): reference #{i + 1} is not set", behaviour);
                }
            }
        }

        public static void ThrowExceptionIfNull(this object reference)
        {
            if (IsNull(reference))
            {
                throw new ArgumentNullException(nameof(reference), "A required serialized reference is not set");
            }
        }

        public static void AssertFieldNotNull(this UnityEngine.Object owner, string fieldName, object value)
        {
            if (IsNull(value))
            {
                Debug.LogError($"{owner.name} ({owner.GetType().Name}): the field {fieldName} is not set", owner);
            }
        }

        public static void ValidateRequiredReferenceField(this UnityEngine.Object owner, object value)
        {
            if (IsNull(value))
            {
                Debug.LogWarning($"{owner.name} ({owner.GetType().Name}): a required reference is not set", owner);
            }
        }

        public static void ValidateNonNegativeNumber(this UnityEngine.Object owner, float value)
        {
            if (value < 0)
            {
                Debug.LogWarning($"{owner.name} ({owner.GetType().Name}): the value {value} must not be negative", owner);
            }
        }

        /// <summary>
        /// An engine object that was destroyed or never assigned counts as null.
        /// </summary>
        private static bool IsNull(object reference)
        {
            return reference is UnityEngine.Object engineObject ? engineObject == null : reference == null;
        }
    }
}
