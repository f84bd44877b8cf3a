/*
 * Shows and hides two separate faders on a fighter, one for an active role and one for a passive
 * role. The show and hide fades run as coroutines on this component, while InstantHideAll clears
 * both faders immediately.
 */
using Vellezo.Cent.Common.UI.Fading;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
	public class ActionHighlighter : MonoBehaviour
	{
		[SerializeField]
		[Tooltip("Use to highlight the fighter when it has an active role")]
		private PlainFader activeHighlighter;

		[SerializeField]
		[Tooltip("Use to highlight the fighter when it has a passive role")]
		private PlainFader passiveHighlighter;

		public void HighlightActive()
		{
			StartCoroutine(activeHighlighter.Show());
		}
		
		public void HideActive()
		{
			StartCoroutine(activeHighlighter.Hide());
		}
		
		public void HiglightPassive()
		{
			StartCoroutine(passiveHighlighter.Show());
		}
		
		public void HidePassive()
		{
			StartCoroutine(passiveHighlighter.Hide());
		}

		/// <summary>
		/// Calls InstantHide directly instead of starting a coroutine, so nothing is left waiting
		/// on this component's coroutines.
		/// </summary>
		public void InstantHideAll()
		{
			activeHighlighter.InstantHide();
			passiveHighlighter.InstantHide();
		}

		private void OnValidate()
		{
		}
	}
}
