/*
 * Snapshots the player's administration and nurturing histories into lists for serialization and
 * restores them, on top of what the base record stores. The lists are copies, so the record does
 * not change when the live registers grow.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Camp.Training
{
    [Serializable]
    public class TrainingStatisticsPlayerRecord : TrainingStatisticsRecord, ISerializable
    {
        List<int> administration;
        List<int> nurturing;

        public TrainingStatisticsPlayerRecord(TrainingStatisticsPlayer trainingStatistics) : base(trainingStatistics)
        {
            administration = new List<int>(trainingStatistics.Administration.History);
            nurturing = new List<int>(trainingStatistics.Nurturing.History);
        }

        /// <summary>
        /// Nurturing is stored under the key supervision; reading and writing must use the same
        /// key, or GetValue fails when the data is loaded.
        /// </summary>
        public TrainingStatisticsPlayerRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            administration = (List<int>)info.GetValue("administration", typeof(List<int>));
            nurturing = (List<int>)info.GetValue("supervision", typeof(List<int>));
        }

        public IReadOnlyCollection<int> Administration
        {
            get { return administration; }
        }

        public IReadOnlyCollection<int> Nurturing
        {
            get { return nurturing; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("administration", administration);
            info.AddValue("supervision", nurturing);
        }
    }
}
