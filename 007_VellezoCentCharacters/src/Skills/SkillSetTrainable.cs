/*
 * Skill set in which discipline, javelin, shield and short sword come from their levelables, while
 * axe and mace, long sword, polearm and unarmed are derived from the short sword level by the
 * secondary-skill calculator. Every property is computed again on each read, so values follow
 * level changes without extra wiring.
 */
namespace Vellezo.Cent.Characters.Skills
{
	public class SkillSetTrainable : ISkillSetLevelable
	{
		private readonly ISecondarySkillCalculator secondarySkllsCalc;

		public SkillSetTrainable(
			ILevelableSkill levelableDiscipline,
			ILevelableSkill levelableJavelin,
			ILevelableSkill levelableShield,
			ILevelableSkill levelableShortSword,
			ISecondarySkillCalculator secondarySkllsCalc)
		{
			this.LevelableDiscipline = levelableDiscipline;
			this.LevelableJavelin = levelableJavelin;
			this.LevelableShield = levelableShield;
			this.LevelableShortSword = levelableShortSword;

			this.secondarySkllsCalc = secondarySkllsCalc;
		}

		public int Discipline { get { return this.LevelableDiscipline.GetLevel(); } }

		public int Javelin { get { return this.LevelableJavelin.GetLevel(); } }

		public int Shield { get { return this.LevelableShield.GetLevel(); } }

		public int ShortSword { get { return this.LevelableShortSword.GetLevel(); } }

		public ILevelableSkill LevelableDiscipline { get; private set; }

		public ILevelableSkill LevelableJavelin { get; private set; }

		public ILevelableSkill LevelableShield { get; private set; }

		public ILevelableSkill LevelableShortSword { get; private set; }

		/// <summary>
		/// Each derived skill is recomputed from ShortSword on every read.
		/// </summary>
		public int AxeMace { get { return this.secondarySkllsCalc.SecondaryAxeMace(this.ShortSword); } }

		public int LongSword { get { return this.secondarySkllsCalc.SecondaryLongSword(this.ShortSword); } }

		public int Polearm { get { return this.secondarySkllsCalc.SecondaryPolearm(this.ShortSword); } }

		public int Unarmed { get { return this.secondarySkllsCalc.SecondaryUnarmed(this.ShortSword); } }
	}
}
