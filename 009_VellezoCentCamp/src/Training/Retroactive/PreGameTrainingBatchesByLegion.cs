/*
 * Groups the pre-game training batches of one legion under that legion's localization key.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Retroactive
{
    public class PreGameTrainingBatchesByLegion : ScriptableObject
    {
        [SerializeField]
        [Tooltip("The localization key of the legion corresponding to this batch of pre-game training")]
        string legionNameLocKey;

        [SerializeField]
        List<PreGameTrainingBatch> trainingBatches;

        public string LegionNameLocKey => legionNameLocKey;
        /// <summary>
        /// Returns the serialized list itself, viewed as read-only, not a copy.
        /// </summary>
        public IReadOnlyCollection<IPreGameTrainingBatch> TrainingBatches => trainingBatches;

        void OnValidate()
        {
        }
    }
}
