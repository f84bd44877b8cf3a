/*
 * Builds a LullSelectableWeigher bound to the serialized lull conduct asset.
 */
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    public class AILullFactory : ScriptableObject, IAILullFactory
    {
        [SerializeField]
        private LullSelectableConduct selectableConduct;

        public LullSelectableWeigher MakeSelectableWeighter()
        {
            // A fresh weigher on each call; all of them read the same conduct.
            return new LullSelectableWeigher(selectableConduct);
        }

        private void OnValidate()
        {
        }
    }
}
