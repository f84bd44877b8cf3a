/*
 * Inspector-wired tutorial disabler whose action is to switch off the engagement tutorial option
 * in the stored battle options.
 */
using UnityEngine;
using Vellezo.Cent.Common.Tutorial;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Combat.Formation.Options;

namespace Vellezo.Cent.Combat.Formation.Tutorial {

	/// <summary>
	/// Disables the auto tutorial trigger.
	/// </summary>
	public class AutoTutorialDisablerEngagement : AutoTutorialDisabler {
		[SerializeField] private PrefBattleOptionsWrapper battleOptions = default;

		/// <summary>
		/// Needs battleOptions assigned in the inspector, or this throws.
		/// </summary>
		protected override void DisableAutoTutorial() {
			battleOptions.TutorialEngagementOption.Disable ();
		}

		void OnValidate() {
		}
	}
}
