/*
 * Serializable integer range with inclusive bounds. Nothing enforces ordering, so IsValid reports
 * whether max is at least min; equal bounds count as valid.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Common.General {
    [Serializable]
    public struct MinMaxInt
    {
        public int Min { get { return min; } }
        public int Max { get { return max; } }


        public MinMaxInt(int min, int max)
        {
            this.min = min;
            this.max = max;
        }


        public bool IsValid()
        {
            return max >= min;
        }


        #pragma warning disable 649
        [SerializeField] private int min;
        [SerializeField] private int max;
    }
}
