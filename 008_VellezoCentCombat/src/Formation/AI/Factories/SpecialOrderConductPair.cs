/*
 * Serializable link between a special order's base settings and its AI conduct.
 */
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    [Serializable]
    public class SpecialOrderConductPair
    {
        [SerializeField]
        private SpecialOrderConfiguration basicSpecialOrderSettings;

        [SerializeField]
        private SpecialOrderConduct conduct;

        /// <summary>
        /// Exposes the concrete serialized assets through their interfaces, so weighers depend only
        /// on the contracts.
        /// </summary>
        public ISpecialOrderConfiguration BasicSettings
        {
            get
            {
                return basicSpecialOrderSettings;
            }
        }

        public ISpecialOrderConduct Conduct
        {
            get
            {
                return conduct;
            }
        }
    }
}
