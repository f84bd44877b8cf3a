/*
 * Asset holding one color, set in the inspector, that several objects can reference.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    [CreateAssetMenu(fileName = "Shared Color", menuName = "Vellezo/Shared Values/Shared Color")]
    public class SharedColor : ScriptableObject
    {
        public Color Color { get { return color; } }


        [SerializeField] private Color color;
    }
}
