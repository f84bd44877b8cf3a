/*
 * Looks up a legion's pre-game training batches by localization key among its serialized groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Retroactive
{
    public class PreGameTrainingRetriever : ScriptableObject
    {
        [SerializeField]
        List<PreGameTrainingBatchesByLegion> dataByLegion;

        public IReadOnlyCollection<IPreGameTrainingBatch> GetBatches(string legionLocKey)
        {
            // Uses exact string matching; with duplicate keys, the first group listed is used.
            var batchesByLegion = dataByLegion.FirstOrDefault(d => d.LegionNameLocKey == legionLocKey);
            if (batchesByLegion == null)
                return Array.Empty<IPreGameTrainingBatch>();
            return batchesByLegion.TrainingBatches;
        }

        void OnValidate()
        {
        }
    }
}
