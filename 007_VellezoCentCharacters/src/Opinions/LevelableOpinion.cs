/*
 * Gives a named opinion its level behaviour through the inherited wrapper, using the controller
 * passed in; the name is localized again on each GetOpinionName call.
 */
namespace Vellezo.Cent.Characters.Opinions
{
	using Vellezo.Cent.Levelable;
	using Vellezo.Cent.Localization;

	public class LevelableOpinion : LevelableWrapper, ILevelableOpinion
	{
		private LocalizableText opinionName;

		public LevelableOpinion(LocalizableText opinionName, int initialLevel, LevelableController opinionLevelableController)
		{
			this.opinionName = opinionName;
			this.PrimaryLevelableController = opinionLevelableController;
		}

		public string GetOpinionName()
		{
			return this.opinionName.GetLocalizedText();
		}
	}
}
