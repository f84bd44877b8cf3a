/*
 * Snapshots century training statistics into plain lists that standard serialization can store and
 * restore. The first constructor copies each history and efficiency list, so later additions to
 * the live statistics do not reach the record. GetObjectData writes the lists under fixed keys,
 * and the serialization constructor reads them back under the same keys. Data stored without the
 * nurturing list is read with a default and padded with 1 until it has as many entries as the
 * stress list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Vellezo.Cent.Common.Extensions;

namespace Vellezo.Cent.Camp.Training
{
    [Serializable]
    public class TrainingStatisticsCenturyRecord : TrainingStatisticsRecord, ISerializable
    {
        List<int> drill;
        List<int> otherDuties;
        List<float> stressEfficiencies;
        List<float> personDrillEfficiencies;
        List<float> nurturingEfficiencies;
        int trainingTurns;

        public TrainingStatisticsCenturyRecord(TrainingStatisticsCentury trainingStatistics) : base(trainingStatistics)
        {
            drill = new List<int>(trainingStatistics.Drill.History);
            otherDuties = new List<int>(trainingStatistics.OtherDuties.History);
            stressEfficiencies = new List<float>(trainingStatistics.StressEfficiencies);
            personDrillEfficiencies = new List<float>(trainingStatistics.PersonDrillEfficiencies);
            nurturingEfficiencies = new List<float>(trainingStatistics.NurturingEfficiencies);
            trainingTurns = trainingStatistics.TrainingTurns;
        }

        /// <summary>
        /// Key strings must match GetObjectData exactly. Some differ from the field names, such as
        /// duties for otherDuties and supervisionEfficiency for nurturingEfficiencies, so renaming
        /// a field must not change its key.
        /// </summary>
        public TrainingStatisticsCenturyRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            drill = (List<int>)info.GetValue("drill", typeof(List<int>));
            otherDuties = (List<int>)info.GetValue("duties", typeof(List<int>));
            stressEfficiencies = (List<float>)info.GetValue("stressEfficiency", typeof(List<float>));
            personDrillEfficiencies = (List<float>)info.GetValue("personDrillEfficiency", typeof(List<float>));
            // Read through the extension with a lazily built default list, while the other entries
            // use GetValue, which needs the key to be present.
            nurturingEfficiencies = info.GetValueOrDefault("supervisionEfficiency", new Lazy<List<float>>());
            // Pads the list to the length of the stress list with 1; for example, 5 stress entries
            // and 2 nurturing entries add three values of 1. The count is saved first because the
            // loop bound would otherwise shrink as the list grows.
            if (nurturingEfficiencies.Count < stressEfficiencies.Count)
            {
                int alreadyEvaluated = nurturingEfficiencies.Count;
                for (int i = 0; i < stressEfficiencies.Count - alreadyEvaluated; i++)
                {
                    nurturingEfficiencies.Add(1f);
                }
            }
            trainingTurns = info.GetInt32("trainingTurns");
        }

        public IReadOnlyCollection<int> Drill
        {
            get { return drill; }
        }

        public IReadOnlyCollection<int> OtherDuties
        {
            get { return otherDuties; }
        }

        public IReadOnlyCollection<float> StressEfficiencies
        {
            get { return stressEfficiencies; }
        }

        public IReadOnlyCollection<float> PersonDrillEfficiencies
        {
            get { return personDrillEfficiencies; }
        }

        public IReadOnlyCollection<float> NurturingEfficiencies
        {
            get { return nurturingEfficiencies; }
        }

        public int TrainingTurns
        {
            get { return trainingTurns; }
        }

        /// <summary>
        /// The write order differs from the read order, which works because entries are looked up
        /// by key.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("drill", drill);
            info.AddValue("duties", otherDuties);
            info.AddValue("stressEfficiency", stressEfficiencies);
            info.AddValue("supervisionEfficiency", nurturingEfficiencies);
            info.AddValue("personDrillEfficiency", personDrillEfficiencies);
            info.AddValue("trainingTurns", trainingTurns);
        }
    }
}
