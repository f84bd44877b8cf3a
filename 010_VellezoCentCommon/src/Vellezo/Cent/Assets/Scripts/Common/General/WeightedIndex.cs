/*
 * Serializable pair of an integer index and its weight, set in the inspector and read through
 * properties.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Assets.Scripts.Common.General
{
    [Serializable]
    public class WeightedIndex
    {
        [SerializeField]
        private int index;

        [SerializeField]
        private int weight;

        public int Index => index;
        public int Weight => weight;
    }
}
