/*
 * Resets four transfer-related global variables whenever the century broadcaster raises
 * CenturyTransferred. Initialize must run first to subscribe, and calling it again adds a second
 * subscription.
 */
using System;
using Vellezo.Cent.GlobalVars;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	public class GlobalVarsTransferResetter : ScriptableObject
	{
		[SerializeField]
		private GlobalVarsWrapper globalVarsWrapper;
		/// <summary>
		/// Not serialized, so it is null after loading until Initialize sets it.
		/// </summary>
		[NonSerialized]
		private CenturyBroadcaster centuryBroadcaster;

		public void Initialize(CenturyBroadcaster centuryBroadcaster)
		{
			this.centuryBroadcaster = centuryBroadcaster;
			this.centuryBroadcaster.CenturyTransferred += CenturyBroadcaster_CenturyTransferred;
		}

		void CenturyBroadcaster_CenturyTransferred(object sender, EventArgs e)
		{
			globalVarsWrapper.BriberyTroopsCooldown = 0;
			globalVarsWrapper.DesertionFear = false;
			globalVarsWrapper.DesertionStep = 0;
			globalVarsWrapper.DrillImprovementsArtillery = 0;
		}

		void OnValidate()
		{
			// Nothing to validate
		}
	}
}
