/*
 * Calls CreateNewTraining on the serialized asset when this object awakes; this relies on the
 * asset's Initialize having already created its accessors.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Accessors
{
    public class TrainingInititializer : MonoBehaviour
    {
        [SerializeField] private TrainingAccessor trainingAccessor;

        private void Awake()
        {
            trainingAccessor.CreateNewTraining();
        }

        private void OnValidate()
        {
        }
    }
}
