using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Deeds
{
	public class SubViewOpenerDeeds : SubViewOpener, ISubViewOpenerDeeds
	{
		[SerializeField]
		private DeedsModalView viewDeedsPrefab; 
		#region ISubViewOpenerDeeds
		public IDeedsView OpenDeeds()
		{
			// Each call creates a fresh deeds modal, owned by the caller through IDeedsView.
			return Instantiate(viewDeedsPrefab);
		}
		#endregion

		

		#region Editor operations
		/// <summary>
		/// No extra validation beyond the base opener.
		/// </summary>
		protected override void OnValidate()
		{
			base.OnValidate();
		}
		#endregion
	}
}
