/*
 * Serializable snapshot of all eight skill values. Values are saved and loaded by name, so the
 * order of AddValue and GetInt32 calls does not matter, but each key must match between
 * GetObjectData and the deserializing constructor. A missing key makes GetInt32 throw a
 * SerializationException. The copy constructor takes values as they read at that moment.
 */
namespace Vellezo.Cent.Characters.Skills
{
	using System;
	using System.Runtime.Serialization;

	[Serializable]
	public class SkillSetRecord : ISkillSet, ISerializable
	{
		public SkillSetRecord(ISkillSet initializer)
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

		public SkillSetRecord(SerializationInfo info, StreamingContext context)
		{
			this.Discipline = info.GetInt32("discipline");
			this.Javelin = info.GetInt32("javelin");
			this.Shield = info.GetInt32("shield");
			this.ShortSword = info.GetInt32("shortSword");
			this.Unarmed = info.GetInt32("unarmed");
			this.AxeMace = info.GetInt32("axeMace");
			this.LongSword = info.GetInt32("longSword");
			this.Polearm = info.GetInt32("polearm");
		}

		public int AxeMace { get; private set; }

		public int Javelin { get; private set; }

		public int LongSword { get; private set; }

		public int Polearm { get; private set; }

		public int ShortSword { get; private set; }

		public int Unarmed { get; private set; }

		public int Shield { get; private set; }

		public int Discipline { get; private set; }

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("discipline", this.Discipline);
			info.AddValue("javelin", this.Javelin);
			info.AddValue("shield", this.Shield);
			info.AddValue("shortSword", this.ShortSword);
			info.AddValue("unarmed", this.Unarmed);
			info.AddValue("axeMace", this.AxeMace);
			info.AddValue("longSword", this.LongSword);
			info.AddValue("polearm", this.Polearm);
		}
	}
}
