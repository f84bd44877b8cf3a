/*
 * Pairs a fixed number with a used flag that starts false and can be set freely afterwards.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class DoubleLullRegister
	{
		private readonly int number;
		private bool isUsed;

		public DoubleLullRegister(int number)
		{
			this.number = number;
			isUsed = false;
		}


		public int Number
		{
			get { return number; }
		}
		public bool IsUsed
		{
			get { return isUsed; }
			set { isUsed = value; }
		}
	}
}
