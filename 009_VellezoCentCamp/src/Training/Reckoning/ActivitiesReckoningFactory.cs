/*
 * Asset that wires the serialized accessors and settings into a new model and controller for a
 * given view. The controller applies the reckoning in its constructor, so each MakeController call
 * applies it immediately.
 */
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Camp.Training.Accessors;

namespace Vellezo.Cent.Camp.Training.Reckoning
{
    public class ActivitiesReckoningFactory : ScriptableObject
    {
        [SerializeField]
        EntityAccessor entityAccessor;

        [SerializeField]
        TrainingAccessor trainingAccessor;

        [SerializeField]
        ActivitiesReckoningConfiguration reckoningSettings;

        public ActivitiesReckoningController MakeController(IActivitiesReckoningView view)
        {
            var model = new ActivitiesReckoningModel(entityAccessor, trainingAccessor, reckoningSettings);
            return new ActivitiesReckoningController(view, model);
        }

        void OnValidate()
        {
        }
    }
}
