/*
 * Extends the shared record with the leader's own values: the administration and nurturing
 * intensities, and whether education and hardship are switched on. Building it from a plan reads
 * the live trainings. The serialization constructor and GetObjectData handle the same four values
 * under their own keys, after the base values.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// Saved player plan: the shared intensities, the chores' intensities and the education and
    /// hardship flags. Nurturing is kept under "supervision", as in the other training records.
    /// </summary>
    [Serializable]
    public class TrainingPlanPlayerRecord : TrainingPlanBaseRecord
    {
        private int intensityAdministration;
        private int intensityNurturing;
        private bool education;
        private bool hardship;

        public TrainingPlanPlayerRecord(TrainingPlanPlayer plan) : base(plan)
        {
            intensityAdministration = plan.Administration.Intensity;
            intensityNurturing = plan.Nurturing.Intensity;
            // Education and hardship have no level, only an active state, so only a bool is kept
            // for each.
            education = plan.Education.IsActive;
            hardship = plan.Hardship.IsActive;
        }

        public TrainingPlanPlayerRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            intensityAdministration = info.GetInt32("administration");
            // Nurturing is stored under the key "supervision". This read and the write in
            // GetObjectData must use the same key, or reading the save fails.
            intensityNurturing = info.GetInt32("supervision");
            education = info.GetBoolean("education");
            hardship = info.GetBoolean("hardship");
        }

        public int IntensityAdministration => intensityAdministration;
        public int IntensityNurturing => intensityNurturing;
        public bool Education => education;
        public bool Hardship => hardship;

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("administration", intensityAdministration);
            info.AddValue("supervision", intensityNurturing);
            info.AddValue("education", education);
            info.AddValue("hardship", hardship);
        }
    }
}
