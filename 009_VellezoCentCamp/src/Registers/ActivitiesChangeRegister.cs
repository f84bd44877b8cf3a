namespace Vellezo.Cent.Camp.Registers
{
	/// <summary>
	/// It holds the sum of all changes of activities for a trainable entity, without holding history
	/// </summary>
	public class ActivitiesChangeRegister
	{
		/// <summary>
		/// Every register starts at 0, so a fresh instance reads as no change.
		/// </summary>
		public ActivitiesChangeRegister() => ResetAll();



		/// <summary>
		/// Manipulates the value of Administration.
		/// </summary>
		public int Administration { get; set; }

		/// <summary>
		/// Manipulates the value of Nurturing.
		/// </summary>
		public int Nurturing { get; set; }

		/// <summary>
		/// Manipulates the value of Duties.
		/// </summary>
		public int Duties { get; set; }

		/// <summary>
		/// Manipulates the value of Education.
		/// </summary>
		public int Education { get; set; }



		/// <summary>
		/// Sets all registers to 0.
		/// </summary>
		public void ResetAll()
		{
			// Each value is a running sum of changes, so this discards everything gathered so far.
			Administration = 0;
			Nurturing = 0;
			Duties = 0;
			Education = 0;
		}
	}
}
