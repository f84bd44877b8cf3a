/*
 * Serializable settings for one interval: the offset range added to the average, and the share of
 * the full set it produces.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    [Serializable]
    public class ValueIntervalGeneratorData : IValueIntervalGeneratorData
    {
        [SerializeField]
        private int valueMin = 0;

        [SerializeField]
        private int valueMax = 0;

        [SerializeField]
        private float portion = 0;

        public int ValueMin => valueMin;

        public int ValueMax => valueMax;

        public float Portion => portion;
    }
}
