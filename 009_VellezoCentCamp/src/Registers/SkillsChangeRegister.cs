namespace Vellezo.Cent.Camp.Registers
{
	/// <summary>
	/// It holds the sum of all changes to skills, without holding history
	/// </summary>
	public class SkillsChangeRegister
	{
		/// <summary>
		/// The four skills start at 0, which is the state meaning no change this turn.
		/// </summary>
		public SkillsChangeRegister() => ResetAll();



		/// <summary>
		/// Manipulates the value of Sword.
		/// </summary>
		public int Sword { get; set; }

		/// <summary>
		/// Manipulates the value of Shield.
		/// </summary>
		public int Shield { get; set; }

		/// <summary>
		/// Manipulates the value of Javelin.
		/// </summary>
		public int Javelin { get; set; }

		/// <summary>
		/// Manipulates the value of Discipline.
		/// </summary>
		public int Discipline { get; set; }



		/// <summary>
		/// Sets all registers to 0.
		/// </summary>
		public void ResetAll()
		{
			// Clears every summed skill change; since no history is kept, the values cannot be
			// recovered.
			Sword = 0;
			Shield = 0;
			Javelin = 0;
			Discipline = 0;
		}
	}
}
