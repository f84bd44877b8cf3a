using System.Reflection;
using UnityEngine;

namespace Vellezo.Cent.Common.Attributes
{
    /// <summary>
    /// Editor check for assets and components: reports every serialized reference field left unset.
    /// </summary>
    public static class OnValidateTrigger
    {
        public static void TriggerOnValidate(this Object owner)
        {
            foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                bool isSerialized = field.IsPublic || field.IsDefined(typeof(SerializeField), true);
                if (isSerialized && !field.FieldType.IsValueType)
                {
                    owner.AssertFieldNotNull(field.Name, field.GetValue(owner));
                }
            }
        }
    }
}
