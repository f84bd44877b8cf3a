/*
 * Snapshot copy of all eight skill values, taken once at construction; later changes to the
 * initializer, including derived values of a trainable set, are not reflected.
 */
namespace Vellezo.Cent.Characters.Skills
{
	public class SkillSetPlain : ISkillSet
	{
		public SkillSetPlain(ISkillSet initializer)
		{
			this.AxeMace = initializer.AxeMace;
			this.Javelin = initializer.Javelin;
			this.LongSword = initializer.LongSword;
			this.Polearm = initializer.Polearm;
			this.ShortSword = initializer.ShortSword;
			this.Unarmed = initializer.Unarmed;
			this.Shield = initializer.Shield;
			this.Discipline = initializer.Discipline;
		}

		public int AxeMace { get; private set; }

		public int Javelin { get; private set; }

		public int LongSword { get; private set; }

		public int Polearm { get; private set; }

		public int ShortSword { get; private set; }

		public int Unarmed { get; private set; }

		public int Shield { get; private set; }

		public int Discipline { get; private set; }
	}
}
