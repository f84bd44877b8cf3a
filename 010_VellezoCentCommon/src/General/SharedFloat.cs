/*
 * Asset holding one float, set in the inspector, that several objects can reference.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    [CreateAssetMenu(fileName = "Shared Float", menuName = "Vellezo/Shared Values/Shared Float")]
    public class SharedFloat : ScriptableObject
    {
        public float Value { get { return value; } }


        [SerializeField] private float value;
    }
}
