namespace Vellezo.Cent.Camp.Registers
{
	/// <summary>
	/// It holds the sum of all changes to physical stats, without holding history
	/// </summary>
	public class PhysicalChangeRegister
	{
		/// <summary>
		/// The constructor calls ResetAll, so the five physical sums always start at 0.
		/// </summary>
		public PhysicalChangeRegister() => ResetAll();



		/// <summary>
		/// Manipulates the value of Strength.
		/// </summary>
		public int Strength { get; set; }

		/// <summary>
		/// Manipulates the value of Constitution.
		/// </summary>
		public int Constitution { get; set; }

		/// <summary>
		/// Manipulates the value of Endurance.
		/// </summary>
		public int Endurance { get; set; }

		/// <summary>
		/// Manipulates the value of Quickness.
		/// </summary>
		public int Quickness { get; set; }

		/// <summary>
		/// Manipulates the value of Coordination.
		/// </summary>
		public int Coordination { get; set; }



		/// <summary>
		/// Sets all registers to 0.
		/// </summary>
		public void ResetAll()
		{
			// Zeroes all five sums at once; a property added later must also be reset here, or it
			// would keep its old value.
			Strength = 0;
			Constitution = 0;
			Endurance = 0;
			Quickness = 0;
			Coordination = 0;
		}
	}
}
