namespace Vellezo.Cent.Camp.Registers
{
	/// <summary>
	/// It holds the sum of all changes to century skills, without holding history
	/// </summary>
	public class CenturySkillsChangeRegister
	{
		/// <summary>
		/// Both skills start at 0, so a fresh register records no change.
		/// </summary>
		public CenturySkillsChangeRegister() => ResetAll();



		/// <summary>
		/// Manipulates the value of Engineering.
		/// </summary>
		public int Engineering { get; set; }

		/// <summary>
		/// Manipulates the value of Artillery.
		/// </summary>
		public int Artillery { get; set; }



		/// <summary>
		/// Sets all registers to 0.
		/// </summary>
		public void ResetAll()
		{
			// Clears the summed changes; history is not kept, so the values are gone after this.
			Engineering = 0;
			Artillery = 0;
		}
	}
}
