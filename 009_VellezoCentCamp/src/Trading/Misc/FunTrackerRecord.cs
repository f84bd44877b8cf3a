/*
 * Serializable snapshot of a FunTracker's counter and two flags, built through ISerializable. One
 * constructor copies the live tracker's current values. The other is called by the formatter on
 * load and reads them back from SerializationInfo. After construction the values can only be read.
 */
using System;

namespace Vellezo.Cent.Camp.Trading.Misc
{

    [Serializable]
    public class FunTrackerRecord : System.Runtime.Serialization.ISerializable
    {

        private int usesPlayer;
        private bool hasUsedTurnPlayer;
        private bool hasUsedCampTroop;

        public FunTrackerRecord(FunTracker tracker)
        {
            this.usesPlayer = tracker.UsesPlayer;
            this.hasUsedTurnPlayer = tracker.HasUsedTurnPlayer;
            this.hasUsedCampTroop = tracker.HasUsedCampTroop;
        }

        public FunTrackerRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The keys must match those written in GetObjectData. SerializationInfo throws when a
            // key is missing, so renaming one makes existing saved data fail to load.
            usesPlayer = info.GetInt32("playerPhaseCount");
            hasUsedTurnPlayer = info.GetBoolean("playerTurn");
            hasUsedCampTroop = info.GetBoolean("troopPhase");
        }

        public int UsesPlayer
        {
            get { return this.usesPlayer; }
        }

        public bool HasUsedTurnPlayer
        {
            get { return this.hasUsedTurnPlayer; }
        }

        public bool HasUsedCampTroop
        {
            get { return this.hasUsedCampTroop; }
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("playerPhaseCount", usesPlayer);
            info.AddValue("playerTurn", hasUsedTurnPlayer);
            info.AddValue("troopPhase", hasUsedCampTroop);
        }

    }
}
