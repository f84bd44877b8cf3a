using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Plans;

namespace Vellezo.Cent.Camp.Persistence.Training
{
	/// <summary> Holds the century's trainer training data </summary>
	[Serializable]
	public class SavedTroopTrainingManager : ISerializable
	{
		/// <summary>
		/// Keys such as "duties" for ScoreOtherDuties differ from the member names and must stay
		/// fixed for old saves to load.
		/// </summary>
		private TrainingPlanTroopRecord trainingPlan;
		private List<CharacterSpecializationRecord> specializations;
		private int scoreOtherDuties;
		private TrainingStatisticsCenturyRecord statistics;



		/// <summary>
		/// The object consctructor
		/// </summary>
		/// <param name="trainingPlan">TrainingPlanRecord to be saved</param>
		/// <param name="specializations">Specializations to be saved</param>
		/// <param name="scoreOtherDuties">ScoreOtherDuties to be saved</param>
		/// <param name="statistics">TrainingStatisticsCenturyRecord to be saved</param>
		public SavedTroopTrainingManager(TrainingPlanTroopRecord trainingPlan, List<CharacterSpecializationRecord> specializations, int scoreOtherDuties, TrainingStatisticsCenturyRecord statistics)
		{
			// The specializations list is stored by reference, so changing it before saving
			// changes what is saved.
			this.trainingPlan = trainingPlan;

			this.specializations = specializations;
			this.scoreOtherDuties = scoreOtherDuties;

			this.statistics = statistics;
		}



		///<summary> The serialization constructor </summary>
		///<param name="info">An object holding the serialized data</param>
		///<param name="context">The source and destination of the stream</param>
		public SavedTroopTrainingManager(SerializationInfo info, StreamingContext context)
		{
			// The plan and usage casts throw if the stored objects have other types.
			trainingPlan = (TrainingPlanTroopRecord) info.GetValue("plan", typeof(TrainingPlanTroopRecord));

			// The specializations are read back as the same generic list type they were written
			// as.
			specializations = (List<CharacterSpecializationRecord>) info.GetValue("specializations", typeof(List<CharacterSpecializationRecord>));
			// ScoreOtherDuties is read from the "duties" key.
			scoreOtherDuties = info.GetInt32("duties");

			statistics = (TrainingStatisticsCenturyRecord) info.GetValue("usage", typeof(TrainingStatisticsCenturyRecord));

		}



		///<summary> The TrainingPlanRecord </summary>
		public TrainingPlanTroopRecord TrainingPlan => trainingPlan;

		///<summary> The specializations </summary>
		public List<CharacterSpecializationRecord> Specializations => specializations;

		///<summary> The ScoreOtherDuties </summary>
		public int ScoreOtherDuties => scoreOtherDuties;

		///<summary> The TrainingStatisticsRecord </summary>
		public TrainingStatisticsCenturyRecord Statistics => statistics;



		///<summary> Used during serialization to declare the information to be serialized</summary>
		///<param name="info"> The object encapsulating the serializable data </param>
		///<param name="context"> The source and destination of the stream </param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The keys must match the serialization constructor; a null list is written as null
			// and read back as null.
			info.AddValue("plan", trainingPlan);

			info.AddValue("specializations", specializations);
			info.AddValue("duties", scoreOtherDuties);

			info.AddValue("usage", statistics);
		}
	}
}
