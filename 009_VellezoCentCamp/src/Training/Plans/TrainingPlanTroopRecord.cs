/*
 * Extends the shared record with the troop's drill and other-duties intensities and the artillery
 * flag. Like the base record, it is filled either from a live plan or from serialized data, with
 * its keys written after the base ones.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// Saved troop plan: the shared intensities, drill and other duties, and the artillery flag.
    /// </summary>
    [Serializable]
    public class TrainingPlanTroopRecord : TrainingPlanBaseRecord
    {
        private int intensityDrill;
        private int intensityDuties;
        private bool artillery;

        public TrainingPlanTroopRecord(TrainingPlanTroop plan) : base(plan)
        {
            intensityDrill = plan.Drill.Intensity;
            intensityDuties = plan.OtherDuties.Intensity;
            // Artillery is not a training of its own but a state of the drill, so its flag is read
            // from Drill.
            artillery = plan.Drill.IsArtilleryActive;
        }

        public TrainingPlanTroopRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            intensityDrill = info.GetInt32("drill");
            // Other duties are stored under the shorter key "duties", and the write in
            // GetObjectData must use the same key.
            intensityDuties = info.GetInt32("duties");
            artillery = info.GetBoolean("artillery");
        }

        public int IntensityDrill => intensityDrill;
        public int IntensityDuties => intensityDuties;
        public bool Artillery => artillery;

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("drill", intensityDrill);
            info.AddValue("duties", intensityDuties);
            info.AddValue("artillery", artillery);
        }
    }
}
