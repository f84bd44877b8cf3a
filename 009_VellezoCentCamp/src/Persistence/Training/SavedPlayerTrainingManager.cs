using System;
using System.Runtime.Serialization;

using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Plans;

namespace Vellezo.Cent.Camp.Persistence.Training
{
	/// <summary> Holds the Player's trainer training data </summary>
	[Serializable]
	public class SavedPlayerTrainingManager : ISerializable
	{
		/// <summary>
		/// Serialized by key; the keys used in GetObjectData and in the serialization constructor
		/// must stay identical.
		/// </summary>
		private TrainingPlanPlayerRecord trainingPlan;

		private int scoreAdministration;
		private int scoreNurturing;
		private EducationTrackerRecord educationTracker;

		private TrainingStatisticsPlayerRecord statistics;



		/// <summary>
		/// The object consctructor
		/// </summary>
		/// <param name="trainingPlan">TrainingPlanRecord to be saved</param>
		/// <param name="scoreAdministration">ScoreAdministration to be saved</param>
		/// <param name="scoreNurturing">ScoreNurturing to be saved</param>
		/// <param name="educationTracker">EducationTrackerRecord to be saved</param>
		/// <param name="statistics">TrainingStatisticsRecord to be saved</param>
		public SavedPlayerTrainingManager(
			TrainingPlanPlayerRecord trainingPlan, 
			int scoreAdministration, int scoreNurturing,
			EducationTrackerRecord educationTracker,
			TrainingStatisticsPlayerRecord statistics)
		{

			// References are stored as given, with no copy or null check.
			this.trainingPlan = trainingPlan;

			this.scoreAdministration = scoreAdministration;
			this.scoreNurturing = scoreNurturing;
			this.educationTracker = educationTracker;

			this.statistics = statistics;
		}



		///<summary> The serialization constructor </summary>
		///<param name="info">An object holding the serialized data</param>
		///<param name="context">The source and destination of the stream</param>
		public SavedPlayerTrainingManager(SerializationInfo info, StreamingContext context)
		{
			// The plan, education and usage records are cast from stored objects, and the cast
			// throws if the stored type differs.
			trainingPlan = (TrainingPlanPlayerRecord) info.GetValue("plan", typeof(TrainingPlanPlayerRecord));

			scoreAdministration = info.GetInt32("administration");
			// ScoreNurturing is stored under the key "supervision", not "nurturing"; renaming the
			// key breaks existing saves.
			scoreNurturing = info.GetInt32("supervision");
			educationTracker = (EducationTrackerRecord) info.GetValue("education", typeof(EducationTrackerRecord));

			// The statistics record is stored under the key "usage".
			statistics = (TrainingStatisticsPlayerRecord) info.GetValue("usage", typeof(TrainingStatisticsPlayerRecord));

		}



		///<summary> The TrainingPlanRecord </summary>
		public TrainingPlanPlayerRecord TrainingPlan => trainingPlan;

		///<summary> The ScoreAdministration </summary>
		public int ScoreAdministration => scoreAdministration;

		///<summary> The ScoreNurturing </summary>
		public int ScoreNurturing => scoreNurturing;

		///<summary> The EducationTrackerRecord </summary>
		public EducationTrackerRecord EducationTracker => educationTracker;

		///<summary> The TrainingStatisticsRecord </summary>
		public TrainingStatisticsPlayerRecord Statistics => statistics;



		///<summary> Used during serialization to declare the information to be serialized</summary>
		///<param name="info"> The object encapsulating the serializable data </param>
		///<param name="context"> The source and destination of the stream </param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These keys must match the ones read in the serialization constructor.
			info.AddValue("plan", trainingPlan);
			info.AddValue("administration", scoreAdministration);
			// Keeps the "supervision" key for ScoreNurturing, so saves stay readable both ways.
			info.AddValue("supervision", scoreNurturing);
			info.AddValue("education", educationTracker);
			info.AddValue("usage", statistics);
		}
	}
}
