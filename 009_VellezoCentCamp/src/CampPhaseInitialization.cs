/*
 * ScriptableObject asset, created from the Cent/Camp menu, that holds one camp phase's
 * designer-set data: its turns, its title and the scene changer for the interlude before battle,
 * all exposed read-only.
 */
using System.Collections.Generic;
using Vellezo.Cent.Camp.Turns;
using UnityEngine;
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;

namespace Vellezo.Cent.Camp
{
    [CreateAssetMenu(fileName = "Camp Phase Initialization", menuName = "Cent/Camp/Phase Specific Initialization")]
	public class CampPhaseInitialization : ScriptableObject
	{
		/// <summary>
		/// Returns the serialized array itself, typed as a read-only collection.
		/// </summary>
		public IReadOnlyCollection<CampTurn> Turns
		{ get { return turns; } }

		public SceneChanger Interlude
		{ get { return interlude; } }

		public string PartTitle
		{ get { return partTitle; } }

		[SerializeField]
		private CampTurn[] turns;

		[SerializeField, Tooltip("The title string specific to this Camp Phase")]
		private string partTitle;

		[SerializeField, Tooltip("The interlude scene before the battle")]
		private SceneChanger interlude;
		
		private void OnValidate() 
		{
		
		}
	}
}
