/*
 * Mutable holder of display strings for the eight skills, filled by SkillsToText; any property not
 * assigned stays null, as the four non-levelable ones do after ConvertPotentialValues.
 */
namespace Vellezo.Cent.Characters.Skills
{
	public class TextSkillSet
	{
		private string axeMace;
		private string longSword;
		private string polearm;
		private string shortSword;
		private string unarmed;
		private string shield;
		private string javelin;
		private string discipline;

		public string AxeMace
		{
			get { return this.axeMace; }
			set { this.axeMace = value; }
		}

		public string LongSword
		{
			get { return this.longSword; }
			set { this.longSword = value; }
		}

		public string Polearm
		{
			get { return this.polearm; }
			set { this.polearm = value; }
		}

		public string ShortSword
		{
			get { return this.shortSword; }
			set { this.shortSword = value; }
		}

		public string Unarmed
		{
			get { return this.unarmed; }
			set { this.unarmed = value; }
		}

		public string Shield
		{
			get { return this.shield; }
			set { this.shield = value; }
		}

		public string Javelin
		{
			get { return this.javelin; }
			set { this.javelin = value; }
		}

		public string Discipline
		{
			get { return this.discipline; }
			set { this.discipline = value; }
		}
	}
}
