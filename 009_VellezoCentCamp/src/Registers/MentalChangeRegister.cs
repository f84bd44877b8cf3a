namespace Vellezo.Cent.Camp.Registers
{
	/// <summary>
	/// It holds the sum of all changes to mental stats, without holding history
	/// </summary>
	public class MentalChangeRegister
	{
		/// <summary>
		/// Starts with all four mental values at 0, the same state that ResetAll gives.
		/// </summary>
		public MentalChangeRegister() => ResetAll();



		/// <summary>
		/// Manipulates the value of Charisma.
		/// </summary>
		public int Charisma { get; set; }

		/// <summary>
		/// Manipulates the value of Intellect.
		/// </summary>
		public int Intellect { get; set; }

		/// <summary>
		/// Manipulates the value of Awareness.
		/// </summary>
		public int Awareness { get; set; }

		/// <summary>
		/// Manipulates the value of Bravery.
		/// </summary>
		public int Bravery { get; set; }



		/// <summary>
		/// Sets all registers to 0.
		/// </summary>
		public void ResetAll()
		{
			// Zeroes every summed change; any value gathered earlier is lost, because no history
			// is kept.
			Charisma = 0;
			Intellect = 0;
			Awareness = 0;
			Bravery = 0;
		}
	}
}
