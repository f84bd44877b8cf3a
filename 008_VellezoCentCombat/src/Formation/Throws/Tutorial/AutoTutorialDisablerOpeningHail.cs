/*
 * Turns off the Opening Hail tutorial option in the battle preferences when the shared
 * tutorial-disabling behaviour asks to disable the automatic tutorial.
 */
using UnityEngine;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Combat.Formation.Options;

namespace Vellezo.Cent.Combat.Formation.Throws.Tutorial
{
	/*
	 * Disables the tutorial for the Opening Hail screen.
	 */
	public class AutoTutorialDisablerOpeningHail : AutoTutorialDisabler
	{
		[SerializeField]
		PrefBattleOptionsWrapper battleOptions;
		
		protected override void DisableAutoTutorial()
		{
			battleOptions.TutorialOpeningHailOption.Disable();
		}

		void OnValidate()
		{
		}
	}
}
