/*
 * Asset whose MakeTraining call asks the assigned training accessor to create a new training.
 */
using Vellezo.Cent.Camp.Training.Accessors;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Surrogate
{
    public class TrainingSurrogateMaker : ScriptableObject
    {
        [SerializeField] private TrainingAccessor trainingAccessor;


        public void MakeTraining()
        {
            trainingAccessor.CreateNewTraining();
        }
    }
}
