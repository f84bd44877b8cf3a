/*
 * Serializable float range with inclusive bounds. The constructor does not reorder its arguments,
 * so IsValid is how callers check that max is not below min.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    [Serializable]
    public struct MinMaxFloat
    {
        public float Min { get { return min; } }
        public float Max { get { return max; } }


        public MinMaxFloat(float min, float max)
        {
            this.min = min;
            this.max = max;
        }


        public bool IsValid()
        {
            return max >= min;
        }


        [SerializeField] private float min;
        [SerializeField] private float max;
    }
}
