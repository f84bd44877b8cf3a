/*
 * Opens the fallen people view by instantiating a fresh copy of its prefab on each call, returned
 * to the caller as IFallenPeopleView.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
	public class SubViewOpenerFallenPeople : SubViewOpener, ISubViewOpenerFallenPeople
	{
		[SerializeField]
		private FallenPeopleView viewFallenPeoplePrefab; 
		#region ISubViewOpenerFallenPeople
		public IFallenPeopleView OpenFallenPeople()
		{
			return Instantiate(viewFallenPeoplePrefab);
		}
		#endregion

		

		#region Editor operations
		/// <summary>
		/// Only defers to the base opener's validation.
		/// </summary>
		protected override void OnValidate()
		{
			base.OnValidate();
		}
		#endregion
	}
}
