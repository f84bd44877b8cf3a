namespace Vellezo.Cent.Camp.Registers
{
	/// <summary>
	/// It holds the sum of all changes to non-stat stats, without holding history
	/// </summary>
	public class NonAbilityChangeRegister
	{
		/// <summary>
		/// Starts at 0 for all three values, so only changes added later show up.
		/// </summary>
		public NonAbilityChangeRegister() => ResetAll();



		/// <summary>
		/// Manipulates the value of BasicMorale.
		/// </summary>
		public int BasicMorale { get; set; }

		/// <summary>
		/// Manipulates the value of LongTermFatigue.
		/// </summary>
		public int LongTermFatigue { get; set; }

		/// <summary>
		/// Manipulates the value of Stress.
		/// </summary>
		public int Stress { get; set; }



		/// <summary>
		/// Sets all registers to 0.
		/// </summary>
		public void ResetAll()
		{
			// Clears the running sums for morale, fatigue and stress together.
			BasicMorale = 0;
			LongTermFatigue = 0;
			Stress = 0;
		}
	}
}
