/*
 * Inspector asset holding four fractions, each limited to 0 to 1 in the inspector, one for each
 * weapon skill that is not short sword.
 */
namespace Vellezo.Cent.Characters.Skills
{
	using UnityEngine;

	public class SkillsRelativeToShortSword : ScriptableObject
	{
		[SerializeField] [Range(0f, 1f)] private float longSword;
		[SerializeField] [Range(0f, 1f)] private float polearm;
		[SerializeField] [Range(0f, 1f)] private float axeMace;
		[SerializeField] [Range(0f, 1f)] private float unarmed;

		public float LongSword { get { return this.longSword; } }

		public float Polearm { get { return this.polearm; } }

		public float AxeMace { get { return this.axeMace; } }

		public float Unarmed { get { return this.unarmed; } }
	}
}
