/*
 * Asset settings for the optio choice made on transfer: the evocatus candidate's data and the
 * troop opinion change for picking either the existing tesserarius or the evocatus.
 * TransferOptioModel reads it through ITransferOptioConfiguration to build the evocatus and to
 * apply the chosen opinion change.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	// This is the simple data retrieved from the Scriptable Object that instances OptioCandidateData.
	public class TransferOptioConfiguration : ScriptableObject, ITransferOptioConfiguration
	{
		[SerializeField]
		[Tooltip("The data of the optio candidate alternative to the existing tesserarius")]
		private OptioCandidateData candidateEvocatus;

		[SerializeField]
		[Tooltip("The Troop's Opinion change if the player choses the existing tesserarius as the new optio")]
		private int troopOpinionTesserarius;
		[SerializeField]
		[Tooltip("The Troop's Opinion change if the player choses the evocatus as the new optio")]
		private int troopOpinionEvocatus;

		public OptioCandidateData CandidateEvocatus => candidateEvocatus;
		public int TroopOpinionTesserarius => troopOpinionTesserarius;
		public int TroopOpinionEvocatus => troopOpinionEvocatus;

		private void OnValidate()
		{
		}
	}
}
