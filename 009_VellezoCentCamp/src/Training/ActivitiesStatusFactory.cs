/*
 * Unity asset that wires the activities-status screen: given a view, it builds a model from the
 * serialized TrainingAccessor and returns a controller, which fills the view at once.
 */
using Vellezo.Cent.Camp.Training.Accessors;
using UnityEngine;


namespace Vellezo.Cent.Camp.Training
{
    public class ActivitiesStatusFactory : ScriptableObject
    {
        [SerializeField]
        private TrainingAccessor                        trainingAccessor;



        public ActivitiesStatusController MakeController(IActivitiesStatusView view)
        {
            var model = new ActivitiesStatusModel(trainingAccessor);

            return new ActivitiesStatusController(view, model);
        }




        void OnValidate()
        {

        }
    }
}
