/*
 * Asset that builds a summaries controller for a given view. The model wraps the serialized entity
 * accessor and the change flag, and the controller receives the serialized sub-factory set.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public class SummariesFactory : ScriptableObject
    {
        [SerializeField] private SummariesSubControllersFactory subFactories;
        
        [SerializeField] private EntityAccessor entityAccessor;

        /// <summary>
        /// Changes are allowed unless the caller passes false.
        /// </summary>
        public SummariesController MakeMainSummary(ISummariesView view, bool isChangeAllowed = true)
        {
            var model = new SummariesModel(entityAccessor, isChangeAllowed);
            return new SummariesController(view, model, subFactories);
        }


        private void OnValidate()
        {
        }
    }
}
