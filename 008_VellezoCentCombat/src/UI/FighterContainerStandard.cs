using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
	/// <summary>
	/// Slots for the player and allies need nothing extra, unlike enemy slots, which set up
	/// targeting.
	/// </summary>
	public class FighterContainerStandard : MonoBehaviour, IFighterContainer
	{
		public void SetUp(FighterUI fighterUI)
		{
			// no additional set up needed   
		}
	}
}
