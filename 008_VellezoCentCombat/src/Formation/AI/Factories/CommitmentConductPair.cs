/*
 * Serializable link between one commitment asset and the conduct that scores it.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    /// <summary>
    /// The Serializable attribute lets Unity show and store instances inline in the factory's list.
    /// </summary>
    [Serializable]
    public class CommitmentConductPair
    {
        [SerializeField]
        private Commitment commitment;

        [SerializeField]
        private CommitmentConduct conduct;

        public Commitment Commitment
        {
            get
            {
                return commitment;
            }
        }
        public CommitmentConduct Conduct
        {
            get
            {
                return conduct;
            }
        }
    }
}
