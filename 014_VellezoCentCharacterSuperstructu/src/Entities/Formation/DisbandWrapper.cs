using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Modal.Alerts;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
	public class DisbandWrapper : ScriptableObject
	{
		
		[SerializeField] private EntityAccessor entityAccessor;
		[SerializeField] private GameLostBroadcaster gameoverBroadcaster;

		[Space]
		[SerializeField] private LocalizableText message;
		[SerializeField] private SharedFloat minAlertDuration;

		
		/// <summary>
		/// This is the public method to call when we need to check whether the Century will disband and game will be over.
		/// If true, an alert will be displayed and gameover will be called after.
		/// </summary>
		public void DisbandInspection()
		{
			// The size is fetched twice; the checker and the size it tests come from the same
			// accessor.
			if (entityAccessor.GetCenturyAccessor().GetSize().MakeCollapseChecker().IsCollapsed(entityAccessor.GetCenturyAccessor().GetSize()))
			{
				// Game over runs as the alert's callback, so the message is shown first for at
				// least the set duration.
				AlertDispatcher.Dispatch(message.GetLocalizedText(), GameOver, minAlertDuration.Value);
			}
		}

		private void GameOver()
		{
			entityAccessor.GetPlayerAccessor().DemoteFromCenturion();
			gameoverBroadcaster.OnGameLost();
		}

		private void OnValidate()
		{
		}
	}
}
