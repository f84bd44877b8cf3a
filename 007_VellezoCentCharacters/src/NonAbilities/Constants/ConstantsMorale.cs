/*
 * Defines the bounds of morale and impetus, a basic impetus value and a rate as constants.
 */
namespace Vellezo.Cent.Characters.NonAbilities.Constants 
{
	public static class ConstantsMorale 
	{
		public const int MORALE_MIN = 0;
		public const int MORALE_MAX = 100;
		public const int IMPETUS_MAX = 100;
		public const int IMPETUS_MIN = -100;

		public const int IMPETUS_BASIC = 0;

		public const int IMPETUS_MORALE_RATE = 4;

		public static int Average()
		{
			// With MORALE_MIN 0 and MORALE_MAX 100 this returns 50. It is half the span, not the
			// midpoint, and the two agree only while MORALE_MIN is 0.
			return (MORALE_MAX - MORALE_MIN) / 2;
		}
	}
}
