/*
 * Copies the intensities of the seven shared trainings that have one, taken either from a live
 * plan or from serialized data, and writes them out under fixed keys. WorkloadEndurance has no
 * intensity to save. Subclasses go through both constructors and GetObjectData, then add their own
 * values.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Camp.Training.Plans
{
    /// <summary>
    /// Saved intensities of the trainings shared by the player and the troop.
    /// </summary>
    [Serializable]
    public abstract class TrainingPlanBaseRecord : ISerializable
    {
        /// <summary>
        /// These are plain ints rather than references to the trainings, so the record keeps a
        /// snapshot that later changes to the plan do not alter.
        /// </summary>
        private int intensitySword;
        private int intensityShield;
        private int intensityJavelin;
        private int intensityStrength;
        private int intensityConstitution;
        private int intensityQuickness;
        private int intensityCoordination;

        protected TrainingPlanBaseRecord(TrainingPlanBase plan)
        {
            intensitySword = plan.Sword.Intensity;
            intensityShield = plan.Shield.Intensity;
            intensityJavelin = plan.Javelin.Intensity;
            intensityStrength = plan.Strength.Intensity;
            intensityConstitution = plan.Constitution.Intensity;
            intensityQuickness = plan.Quickness.Intensity;
            intensityCoordination = plan.Coordination.Intensity;
        }

        /// <summary>
        /// The formatter calls this when the record is deserialized. Each key must match the one
        /// written in GetObjectData, and a missing key makes GetInt32 throw.
        /// </summary>
        protected TrainingPlanBaseRecord(SerializationInfo info, StreamingContext context)
        {
            intensitySword = info.GetInt32("sword");
            intensityShield = info.GetInt32("shield");
            intensityJavelin = info.GetInt32("javelin");
            intensityStrength = info.GetInt32("strength");
            intensityConstitution = info.GetInt32("constitution");
            intensityQuickness = info.GetInt32("quickness");
            intensityCoordination = info.GetInt32("coordination");
        }

        public int IntensitySword => intensitySword;
        public int IntensityShield => intensityShield;
        public int IntensityJavelin => intensityJavelin;
        public int IntensityStrength => intensityStrength;
        public int IntensityConstitution => intensityConstitution;
        public int IntensityQuickness => intensityQuickness;
        public int IntensityCoordination => intensityCoordination;

        /// <summary>
        /// This method is virtual so that subclasses can write their keys after these ones. The key
        /// strings are the save format, so renaming one breaks the reading of saves already
        /// written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("sword", intensitySword);
            info.AddValue("shield", intensityShield);
            info.AddValue("javelin", intensityJavelin);
            info.AddValue("strength", intensityStrength);
            info.AddValue("constitution", intensityConstitution);
            info.AddValue("quickness", intensityQuickness);
            info.AddValue("coordination", intensityCoordination);
        }
    }
}
