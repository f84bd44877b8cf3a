/*
 * Holds two mutable flags, both false on construction, that mark a clash as a first impact and as
 * a shield push; nothing here stops both being set.
 */
namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class ClashParameterSet
	{
		private bool isFirstImpact;

		private bool isShieldPush;

		public ClashParameterSet()
		{
			isFirstImpact = false;
			isShieldPush = false;
		}

		public bool IsFirstImpact { get => isFirstImpact; set => isFirstImpact = value; }
		public bool IsShieldPush { get => isShieldPush; set => isShieldPush = value; }
	}
}
