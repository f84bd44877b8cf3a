using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
    /// <summary>
    /// Checks run from OnValidate on the fields a scene or asset must set.
    /// </summary>
    public static class Debugs
    {
        /// <summary>
        /// Logs an error when the field was left empty (or its object destroyed).
        /// </summary>
        public static void CheckIsFilled(object field)
        {
            if (field == null || (field is Object unityObject && unityObject == null))
            {
                Debug.LogError("A required field is not filled.");
            }
        }
    }
}
