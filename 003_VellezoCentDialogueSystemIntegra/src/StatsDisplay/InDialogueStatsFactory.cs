/*
 * ScriptableObject that holds the serialized EntityAccessor and EqSuspensionTracker, and builds a
 * new model and controller around the given view on each MakeController call.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.StatsDisplay
{
    public class InDialogueStatsFactory : ScriptableObject
    {
        [SerializeField] private EntityAccessor entityAccessor;
        [SerializeField] private EqSuspensionTracker eqSuspensionTracker;

        public InDialogueStatsController MakeController(IInDialogueStatsView view)
        {
            InDialogueStatsModel model = new InDialogueStatsModel(entityAccessor, eqSuspensionTracker);
            // The caller owns the returned controller and must Dispose it to detach the model from
            // the accessor and tracker events.
            return new InDialogueStatsController(view, model);
        }

        private void OnValidate()
        {
        }
    }
}
