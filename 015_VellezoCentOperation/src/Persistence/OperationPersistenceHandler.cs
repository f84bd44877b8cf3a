/*
 * Keeps, in a ScriptableObject asset, a link to the live Operation's persistence data. Saving
 * reads the step and goal counters; loading overwrites them and requests a refresh. SetOperation
 * attaches to the section's Finished event, and when that event fires the link is cleared, after
 * which GetData returns null and LoadData does nothing.
 */
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.Common.Persistence;

using System;
using UnityEngine;

namespace Vellezo.Cent.Operation.Persistence
{
	/// <summary>
	/// Transfers the Operation data to the Game context, when the game player 
	/// wants to load/save the current game Session.
	/// </summary>
	public class OperationPersistenceHandler : ScriptableObject
	{
		/// <summary>
		/// NonSerialized keeps this runtime link out of the asset's serialized data.
		/// </summary>
		[NonSerialized] private OperationPersistenceData operationData;

		public void SetOperation(OperationPersistenceData operationData)
		{
			this.operationData = operationData;
			this.operationData.OperationPhaseLoadable.Finished += OperationPhaseLoadable_Finished;
		}

		public void ClearOperation()
		{
			if (operationData != null)
			{
				operationData.OperationPhaseLoadable.Finished -= OperationPhaseLoadable_Finished;
				operationData = null;
			}
		}

		public SavedOperation GetData()
		{
			if (operationData == null)
			{
				return null;
			}
			OperationDataSaver operationDataSaver = new OperationDataSaver(operationData.StepCount, operationData.GoalCount);
			return operationDataSaver.GetSaveData();
		}

		public void LoadData(SavedOperation savedOperation)
		{
			if (operationData == null)
			{
				return;
			}
			OperationDataLoader operationDataLoader = new OperationDataLoader(operationData.StepCount, operationData.GoalCount);
			operationDataLoader.LoadData(savedOperation);
			// The refresh comes after the counters are written, so listeners see the loaded
			// values.
			operationData.OperationPhaseLoadable.OnRefreshRequest();
		}

		private void OperationPhaseLoadable_Finished(object sender, EventArgs e)
		{
			ClearOperation();
		}
	}
}
