/*
 * Mutable pair of display strings for the artillery and engineering century skills.
 */
namespace Vellezo.Cent.Characters.Skills
{
	public class TextCenturySkillSet
	{
		private string artillery;
		private string engineering;

		public string Artillery
		{
			get { return this.artillery; }
			set { this.artillery = value; }
		}

		public string Engineering
		{
			get { return this.engineering; }
			set { this.engineering = value; }
		}
	}
}
