/*
 * Serializable snapshot of an opinion set's levelable state. The caesar opinion is stored under
 * the key "leader", and the deserializing constructor must use the same keys as GetObjectData.
 */
namespace Vellezo.Cent.Characters.Opinions
{
	using System;
	using System.Runtime.Serialization;
	using Vellezo.Cent.Levelable;
	using Vellezo.Cent.Levelable.Records;

	[Serializable]
	public class OpinionSetRecord : ISerializable
	{
		private LevelableStatRecord caesar;
		private LevelableStatRecord troop;

		public OpinionSetRecord(OpinionSet opinions)
		{
			// The explicit cast throws if an opinion does not implement ILevelableWrapper.
			this.caesar = LevelableStatRecordFactory.MakeLevelableStatRecord((ILevelableWrapper)opinions.Caesar);
			this.troop = LevelableStatRecordFactory.MakeLevelableStatRecord((ILevelableWrapper)opinions.Troop);
		}

		public OpinionSetRecord(SerializationInfo info, StreamingContext context)
		{
			// Reads the caesar record under "leader", matching GetObjectData.
			this.caesar = (LevelableStatRecord)info.GetValue("leader", typeof(LevelableStatRecord));
			this.troop = (LevelableStatRecord)info.GetValue("troop", typeof(LevelableStatRecord));
		}

		public LevelableStatRecord Caesar
		{
			get { return this.caesar; }
		}

		public LevelableStatRecord Troop
		{
			get { return this.troop; }
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("leader", this.caesar);
			info.AddValue("troop", this.troop);
		}
	}
}
