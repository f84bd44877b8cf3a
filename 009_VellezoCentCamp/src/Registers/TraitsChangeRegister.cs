namespace Vellezo.Cent.Camp.Registers
{
	/// <summary>
	/// It holds the sum of all changes to traits, without holding history
	/// </summary>
	public class TraitsChangeRegister
	{
		/// <summary>
		/// The four traits start at 0, so a fresh instance reports no change.
		/// </summary>
		public TraitsChangeRegister() => ResetAll();



		/// <summary>
		/// Manipulates the value of Valor.
		/// </summary>
		public int Valor { get; set; }

		/// <summary>
		/// Manipulates the value of Humanitas.
		/// </summary>
		public int Humanitas { get; set; }

		/// <summary>
		/// Manipulates the value of Integrity.
		/// </summary>
		public int Integrity { get; set; }

		/// <summary>
		/// Manipulates the value of Religion.
		/// </summary>
		public int Religion { get; set; }



		/// <summary>
		/// Sets all registers to 0.
		/// </summary>
		public void ResetAll()
		{
			// Discards the accumulated trait changes in a single step.
			Valor = 0;
			Humanitas = 0;
			Integrity = 0;
			Religion = 0;
		}
	}
}
