namespace Vellezo.Cent.Camp.Registers
{
	/// <summary>
	/// It holds the sum of all changes of opinions for a trainable entity, without holding history
	/// </summary>
	public class OpinionsChangeRegister
	{
		/// <summary>
		/// Both opinions start at 0, the same state that ResetAll gives.
		/// </summary>
		public OpinionsChangeRegister() => ResetAll();



		/// <summary>
		/// Manipulates the value of Caesar.
		/// </summary>
		public int Caesar { get; set; }

		/// <summary>
		/// Manipulates the value of Troop.
		/// </summary>
		public int Troop { get; set; }



		/// <summary>
		/// Sets all registers to 0.
		/// </summary>
		public void ResetAll()
		{
			// Drops the summed opinion changes, since no history is kept.
			Caesar = 0;
			Troop = 0;
		}
	}
}
