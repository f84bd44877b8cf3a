using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Camp.Persistence.Training
{
	/// <summary> Holds Player and Troop TrainingData </summary>
	[Serializable]
	public class SavedTraining : ISerializable
	{
		/// <summary>
		/// Player and troop data are saved together under fixed keys.
		/// </summary>
		private SavedPlayerTrainingManager player;
		private SavedTroopTrainingManager troop;



		/// <summary>
		/// The object constructor
		/// </summary>
		/// <param name="player">The Player record to be saved</param>
		/// <param name="troop">The Troop record to be saved</param>
		public SavedTraining(SavedPlayerTrainingManager player, SavedTroopTrainingManager troop)
		{
			// Either record may be null; neither this constructor nor serialization checks for it.
			this.player = player;
			this.troop = troop;
		}



		/// <summary>
		/// The serialization constructor
		/// </summary>
		/// <param name="info">An object holding the serialized data</param>
		/// <param name="context">The source and destination of the stream</param>
		public SavedTraining(SerializationInfo info, StreamingContext context)
		{
			// The cast needs the stored object to be of exactly this type.
			player = (SavedPlayerTrainingManager) info.GetValue("player", typeof(SavedPlayerTrainingManager));
			// The troop record is stored under the key "century", not "troop".
			troop = (SavedTroopTrainingManager) info.GetValue("century", typeof(SavedTroopTrainingManager));
		}



		/// <summary> The Player training record </summary>
		public SavedPlayerTrainingManager Player => player;

		/// <summary> The Troop training record </summary>
		public SavedTroopTrainingManager Troop => troop;



		/// <summary>
		/// Used during serialization to declare the information to be serialized
		/// </summary>
		/// <param name="info"> The object encapsulating the serializable data </param>
		/// <param name="context"> The source and destination of the stream </param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The keys here must match the ones read in the serialization constructor.
			info.AddValue("player", player);
			info.AddValue("century", troop);
		}
	}
}
