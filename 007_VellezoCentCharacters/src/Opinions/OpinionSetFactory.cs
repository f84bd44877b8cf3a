/*
 * Builds the caesar and troop opinions either from starting levels or from a saved record. Both
 * paths share the progression table and name table given at construction. Each opinion gets its
 * own levelable controller, so the two level independently.
 */
namespace Vellezo.Cent.Characters.Opinions
{
	using Vellezo.Cent.Levelable;
	using Vellezo.Cent.Levelable.Records;
	using Vellezo.Cent.Localization;

	public class OpinionSetFactory
	{
		private IProgressionTable opinionsProgressionTable;
		private IOpinionNameTable opinionNames;

		public OpinionSetFactory(IProgressionTable opinionsProgressionTable, IOpinionNameTable opinionNames)
		{
			this.opinionsProgressionTable = opinionsProgressionTable;
			this.opinionNames = opinionNames;
		}

		public OpinionSet MakeOpinionSet(int initialCaesar, int initialTroop)
		{
			var caesar = this.MakeOpinion(initialCaesar, this.opinionNames.Caesar);
			var troop = this.MakeOpinion(initialTroop, this.opinionNames.Troop);
			return new OpinionSet(caesar, troop);
		}

		public OpinionSet MakeOpinionSet(OpinionSetRecord records)
		{
			var caesar = this.MakeOpinion(records.Caesar, this.opinionNames.Caesar);
			var troop = this.MakeOpinion(records.Troop, this.opinionNames.Troop);
			return new OpinionSet(caesar, troop);
		}

		/// <summary>
		/// The controller starts at the given level with no saved progress.
		/// </summary>
		private ILevelableOpinion MakeOpinion(int initialLevel, LocalizableText opinionName)
		{
			LevelableController levelableController = LevelableControllerFactory.MakeLevelableController(this.opinionsProgressionTable, initialLevel);
			return new LevelableOpinion(opinionName, initialLevel, levelableController);
		}

		/// <summary>
		/// The controller is restored from the record, so saved progress within the level carries
		/// over.
		/// </summary>
		private ILevelableOpinion MakeOpinion(LevelableStatRecord levelableStatRecord, LocalizableText opinionName)
		{
			LevelableController levelableController = LevelableControllerFactory.MakeLevelableController(this.opinionsProgressionTable, levelableStatRecord);
			return new LevelableOpinion(opinionName, levelableStatRecord.Level, levelableController);
		}
	}
}
