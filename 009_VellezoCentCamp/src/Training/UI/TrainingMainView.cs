/*
 * Hosts the training screen as a frame that holds one tab at a time. OpenPlayerTraining and
 * OpenTroopTraining each clear the tab container, create the chosen tab prefab inside it and
 * connect it to input listening. The entity selector is exposed as Tabber. The close button only
 * raises DestroyRequested, and Destroy removes the object.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.UnityExtentions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class TrainingMainView : MonoBehaviour, ITrainingMainView, IFadeoutDestroyable
	{
		[SerializeField]
		private MainEntitySelector tabber = null;
		[SerializeField]
		[Tooltip("Contains the current tab of this view")]
		private ContainerTransform currentTabContainer = null;


		[Header("Tabs")]
		[SerializeField]
		private TrainingSelectionViewPlayer playerTab = null;
		[SerializeField]
		private TrainingSelectionViewTroop troopTab = null;


		[Header("Input Listening")]
		[SerializeField]
		private ConnectorInputListener listenersConnector = null;


		[Header("Controls")]
		[SerializeField]
		private Button btnClose = null;




		public event EventHandler DestroyRequested;


		public IMainEntitySelector Tabber => tabber;

        public ITrainingSelectionViewPlayer OpenPlayerTraining()
        {
			return OpenTab(playerTab);
        }

        public ITrainingSelectionViewTroop OpenTroopTraining()
		{
			return OpenTab(troopTab);
		}

		private T OpenTab<T>(T tab) where T : MonoBehaviour
        {
			// Clearing first keeps a single tab in the container, so opening troop after player
			// replaces the player tab instead of stacking on it.
			currentTabContainer.ClearContainer();

			var newTab = Instantiate(tab, currentTabContainer.Transform);
			// Input listening is connected to the new instance, not the prefab, so each opened tab
			// gets its own connection.
			listenersConnector.ConnectToListener(newTab.gameObject);

			return newTab;
		}

		public void Destroy()
        {
			Destroy(gameObject);
        }


        private void Awake()
		{
			btnClose.onClick.AddListener(Close);
		}

		private void Close()
        {
			DestroyRequested?.Invoke(this, null);
		}


        private void OnValidate()
		{

		}

	}
}
