namespace Vellezo.Cent.Characters.Skills
{
	using UnityEngine;

	/// <summary>
	/// Unity asset created from the Create menu that holds inspector-set starting values for all
	/// eight skills and exposes them read-only through ISkillSet.
	/// </summary>
	[CreateAssetMenu(fileName = "Init Plain Skills", menuName = "Cent/Creation/Init Data/Plain Skills")]
	public class SkillSetPlainSO : ScriptableObject, ISkillSet
	{
		[SerializeField] private int axeMace;
		[SerializeField] private int longSword;
		[SerializeField] private int polearm;
		[SerializeField] private int shortSword;
		[SerializeField] private int unarmed;
		[SerializeField] private int shield;
		[SerializeField] private int javelin;
		[SerializeField] private int discipline;

		public int AxeMace
		{
			get { return this.axeMace; }
		}

		public int LongSword
		{
			get { return this.longSword; }
		}

		public int Polearm
		{
			get { return this.polearm; }
		}

		public int ShortSword
		{
			get { return this.shortSword; }
		}

		public int Unarmed
		{
			get { return this.unarmed; }
		}

		public int Shield
		{
			get { return this.shield; }
		}

		public int Javelin
		{
			get { return this.javelin; }
		}

		public int Discipline
		{
			get { return this.discipline; }
		}

		private void OnValidate()
		{
		}
	}
}
