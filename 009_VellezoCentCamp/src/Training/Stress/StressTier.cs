/*
 * One serializable row of the stress table: a workload value and the morale, stress and troop
 * opinion changes tied to it.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Stress
{
    [Serializable]
    public class StressTier
    {
        [SerializeField, Tooltip("The training effort corresponding to this tier. It is determined by the amount of Extra and Optional training slots used compared to a normal full schedule")]
        private int workload;
        [SerializeField, Tooltip("Morale alteration for this training effort")]
        private int morale;
        [SerializeField, Tooltip("Stress alteration for this training effort")]
        private int stress;
        [SerializeField, Tooltip("Troop's Opinion alteration for this training effort")]
        private int troopOpinion;


        public int Workload { get { return workload; } }
        public int Morale { get { return morale; } }
        public int Stress { get { return stress; } }
        public int TroopOpinion { get { return troopOpinion; } }
    }
}
