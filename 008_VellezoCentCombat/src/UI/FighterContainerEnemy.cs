/*
 * Enemy-side fighter container whose SetUp passes the fighter's UI to the serialized
 * TargetSelector.
 */
using Vellezo.Cent.Combat.UI.Targeting;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
	internal class FighterContainerEnemy : MonoBehaviour, IFighterContainer
	{
		[SerializeField]
		private TargetSelector targetSelector;

		public void SetUp(FighterUI fighterUI)
		{
			targetSelector.InitFighterUI(fighterUI);
		}

		private void OnValidate()
		{
		}
	}
}
