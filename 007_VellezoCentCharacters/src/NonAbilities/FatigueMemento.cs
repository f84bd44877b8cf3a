/*
 * Immutable pair of raw fatigue fields, taken before the LongTerm floor and stress are applied.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
	public struct FatigueMemento
	{
		public FatigueMemento(int pureCurrentFatigue, float pureLongTermFatigue)
		{
			this.PureCurrentFatigue = pureCurrentFatigue;
			this.PureLongTermFatigue = pureLongTermFatigue;
		}

		public int PureCurrentFatigue { get; private set; }

		public float PureLongTermFatigue { get; private set; }
	}
}
