/*
 * Snapshots the per-turn history lists of a TrainingStatistics object for sword, shield, javelin
 * and four physical attributes, and lets them be written and read through .NET ISerializable. The
 * first constructor copies each History into a new List, so later training does not change a
 * record already taken. The second constructor rebuilds the lists from the same keys GetObjectData
 * writes. The class is abstract, so concrete records derive from it and chain to one of these
 * constructors.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Camp.Training
{
    [Serializable]
    public abstract class TrainingStatisticsRecord : ISerializable
    {
        private List<int> sword;
        private List<int> shield;
        private List<int> javelin;
        private List<int> strength;
        private List<int> constitution;
        private List<int> quickness;
        private List<int> coordination;

        /// <summary>
        /// Precondition: trainingStatistics and each of its seven trackers must be non-null, and
        /// the List copy constructor throws ArgumentNullException on a null History.
        /// </summary>
        public TrainingStatisticsRecord(TrainingStatistics trainingStatistics)
        {
            this.sword = new List<int>(trainingStatistics.Sword.History);
            this.shield = new List<int>(trainingStatistics.Shield.History);
            this.javelin = new List<int>(trainingStatistics.Javelin.History);
            this.strength = new List<int>(trainingStatistics.Strength.History);
            this.constitution = new List<int>(trainingStatistics.Constitution.History);
            this.quickness = new List<int>(trainingStatistics.Quickness.History);
            this.coordination = new List<int>(trainingStatistics.Coordination.History);
        }
        /// <summary>
        /// Serialization constructor: each key must match a name written by GetObjectData, and
        /// SerializationInfo.GetValue throws SerializationException when a name is absent.
        /// </summary>
        public TrainingStatisticsRecord(SerializationInfo info, StreamingContext context)
        {
            sword = (List<int>)info.GetValue("sword", typeof(List<int>));
            shield = (List<int>)info.GetValue("shield", typeof(List<int>));
            javelin = (List<int>)info.GetValue("javelin", typeof(List<int>));
            strength = (List<int>)info.GetValue("strength", typeof(List<int>));
            constitution = (List<int>)info.GetValue("constitution", typeof(List<int>));
            quickness = (List<int>)info.GetValue("quickness", typeof(List<int>));
            coordination = (List<int>)info.GetValue("coordination", typeof(List<int>));
        }
        /// <summary>
        /// These properties hand out the stored lists typed as read-only collections, not copies of
        /// them.
        /// </summary>
        public System.Collections.Generic.IReadOnlyCollection<int> Sword { get => sword; }
        public System.Collections.Generic.IReadOnlyCollection<int> Shield { get => shield; }
        public System.Collections.Generic.IReadOnlyCollection<int> Javelin { get => javelin; }
        public System.Collections.Generic.IReadOnlyCollection<int> Strength { get => strength; }
        public System.Collections.Generic.IReadOnlyCollection<int> Constitution { get => constitution; }
        public System.Collections.Generic.IReadOnlyCollection<int> Quickness { get => quickness; }
        public System.Collections.Generic.IReadOnlyCollection<int> Coordination { get => coordination; }

        /// <summary>
        /// Virtual so derived records can add their own values. An override must call this base
        /// method, or the seven lists are missing when the serialization constructor reads them
        /// back.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("sword", sword);
            info.AddValue("shield", shield);
            info.AddValue("javelin", javelin);
            info.AddValue("strength", strength);
            info.AddValue("constitution", constitution);
            info.AddValue("quickness", quickness);
            info.AddValue("coordination", coordination);
        }
    }
}
