/*
 * Builds a FirstLineSelector bound to the serialized FirstLineConduct asset.
 */
using Vellezo.Cent.Combat.Formation.AI.Conducts;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    public class AIFirstLineSelectorFactory : ScriptableObject, IAIFirstLineSelectorFactory
    {
        [SerializeField]
        private FirstLineConduct firstLineConduct;

        public FirstLineSelector MakeFirstLineSelector()
        {
            // Every call returns a new selector that shares the same conduct asset.
            return new FirstLineSelector(firstLineConduct);
        }

        private void OnValidate()
        {
        }
    }
}
