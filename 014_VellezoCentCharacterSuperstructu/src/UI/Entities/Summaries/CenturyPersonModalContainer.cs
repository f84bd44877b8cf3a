/*
 * Holds one person's overview in a modal. DisplayOverview passes the data to the inner overview
 * display. The close button raises DestroyRequested instead of destroying the object, leaving the
 * call to Destroy to whoever handles that request.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Common.UI.Fading;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturyPersonModalContainer : MonoBehaviour, ICenturyPersonModalContainer, IFadeoutDestroyable
	{
		[SerializeField]
		private CenturyPersonOverviewDisplay overviewDisplay = null;

		[SerializeField]
		private Button btnClose = null;

		public event EventHandler DestroyRequested;

		public void DisplayOverview(CenturyPersonOverview overview)
		{
			overviewDisplay.InitOverview(overview);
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
