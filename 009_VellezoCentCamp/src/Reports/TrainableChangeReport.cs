using Vellezo.Cent.Camp.Registers;

namespace Vellezo.Cent.Camp.Reports
{
	/// <summary>
	/// Logs changes made to the stats of a trainable entity during training, without holding history.
	/// </summary>
	public class TrainableChangeReport
	{
		/// <summary>
		/// The four registers are held by reference, so changes made through the getters after
		/// construction show up in this report; no null check is made here.
		/// </summary>
		private Registers.PhysicalChangeRegister physicalChanges;
		private Registers.MentalChangeRegister mentalChanges;
		private Registers.SkillsChangeRegister skillsChanges;
		private Registers.NonAbilityChangeRegister nonAbilityChanges;



		/// <summary>
		/// Instantiates a new <see cref="TrainableChangeReport"/>.
		/// </summary>
		/// <param name="physicalChanges">The physical stats changes register.</param>
		/// <param name="mentalChanges">The mental stats changes register.</param>
		/// <param name="skillsChanges">The skills changes register.</param>
		/// <param name="nonAbilityChanges">The non-stat stats changes register.</param>
		public TrainableChangeReport(PhysicalChangeRegister physicalChanges, MentalChangeRegister mentalChanges, SkillsChangeRegister skillsChanges, NonAbilityChangeRegister nonAbilityChanges)
		{
			// Stores the registers as given, with no copy, so the caller and this report share the
			// same instances.
			this.physicalChanges = physicalChanges;
			this.mentalChanges = mentalChanges;
			this.skillsChanges = skillsChanges;
			this.nonAbilityChanges = nonAbilityChanges;
		}



		/// <summary> The physical stats changes register </summary>
		public PhysicalChangeRegister PhysicalChanges => physicalChanges;

		/// <summary> The mental stats changes register </summary>
		public MentalChangeRegister MentalChanges => mentalChanges;

		/// <summary> The skills changes register </summary>
		public SkillsChangeRegister SkillsChanges => skillsChanges;

		/// <summary> The non-stat stats changes register </summary>
		public NonAbilityChangeRegister NonAbilityChanges => nonAbilityChanges;
	}
}
