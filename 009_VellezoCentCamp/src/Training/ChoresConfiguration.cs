/*
 * Unity asset with the range and starting value shared by all chore scores; nothing here checks
 * that Initial lies within Range, as OnValidate is empty.
 */
using Vellezo.Cent.Common.General;
using UnityEngine;


namespace Vellezo.Cent.Camp.Training
{
    public class ChoresConfiguration : ScriptableObject
    {
        [SerializeField, Tooltip("Possible range of all Chore scores")]
        private MinMaxInt range;

        [SerializeField, Tooltip("Initial value of all Chore scores")]
        private int initial;



        public MinMaxInt Range { get{ return range; } }

        public int Initial { get{ return initial; } }



        void OnValidate()
        {

        }
    }
}
