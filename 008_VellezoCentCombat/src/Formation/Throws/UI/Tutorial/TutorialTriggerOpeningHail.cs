/*
 * Requests the Opening Hail tutorial each time the view makes continuing possible, but only while
 * the Opening Hail tutorial option in the battle preferences is enabled.
 */
using System;
using UnityEngine;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Combat.Formation.Options;

namespace Vellezo.Cent.Combat.Formation.Throws.UI.Tutorial
{
	/*
	 * Activates the tutorial for the Opening Hail screen, if the user hasn't disabled it.
	 */
	public class TutorialTriggerOpeningHail : MonoBehaviour, ITutorialTrigger
	{
		public event EventHandler TutorialRequested;

		[SerializeField]
		OpeningHailView view;

		[SerializeField]
		PrefBattleOptionsWrapper battleOptions;

		void Awake()
		{
			view.ContinueAllowing += View_ContinueAllowing;
		}

		void View_ContinueAllowing(object sender, EventArgs e)
		{
			// The option is checked on every event, so once it is disabled no further requests are
			// raised, starting from the next time continuing is allowed.
			if (battleOptions.TutorialOpeningHailOption.IsEnabled())
				TutorialRequested?.Invoke(this, null);
		}

		void OnValidate()
		{
		}
	}
}
