/*
 * Panel showing a turn's mini-happenings. DisplayOutput first clears earlier entries. It hides the
 * panel for an empty collection. Otherwise it shows the panel, fires the Launch animator trigger
 * and adds one item per output in collection order. Hide is DisplayOutput called with an empty
 * array.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.UnityExtentions;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings.Mini.UI
{
	public class MiniHappeningsDisplay : MonoBehaviour
	{
		[SerializeField]
		private ContainerTransform miniHappeningsContainer;

		[SerializeField]
		private MiniHappeningDisplayItem singleMiniHappeningPrefab;

		[SerializeField, Space(order = 1)]
		private Animator newMiniHappeningAnimator;


		/// <summary>
		/// The trigger name is hashed once when the component is created, not on each display.
		/// </summary>
		private int launchHash = Animator.StringToHash("Launch");


		public void Hide()
		{
			DisplayOutput(new MiniHappeningOutput[0]);
		}

		public void DisplayOutput(IReadOnlyCollection<MiniHappeningOutput> output)
		{
			ClearOutput();

			if (output.Count == 0)
			{
				gameObject.SetActive(false);
				return;
			}

			gameObject.SetActive(true);

			newMiniHappeningAnimator.SetTrigger(launchHash);

			foreach (MiniHappeningOutput mhOutput in output)
			{
				MiniHappeningDisplayItem mhDisplayItem = Instantiate(singleMiniHappeningPrefab, miniHappeningsContainer.Transform);
				mhDisplayItem.Publish(mhOutput);
			}
		}


		private void ClearOutput()
		{
			miniHappeningsContainer.ClearContainer();
		}


		void OnValidate()
		{
		}
	}
}
