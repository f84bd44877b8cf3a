/*
 * Carries the two counters that describe a saved Operation, the step index and the battle goals
 * reached, through ISerializable. GetObjectData writes them under the keys "step" and "goals", and
 * the serialization constructor reads those same keys back, so the two must change together.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Operation.Persistence
{
	/// <summary>
	/// Data describing the status of an Operation
	/// </summary>
	[Serializable]
	public class SavedOperation : ISerializable
	{
		public SavedOperation(int operationStep, int battleGoalsReached)
		{
			this.operationStep = operationStep;
			this.battleGoalsReached = battleGoalsReached;
		}
		public SavedOperation(SerializationInfo info, StreamingContext context)
		{
			operationStep = info.GetInt32("step");
			battleGoalsReached = info.GetInt32("goals");
		}

		private int operationStep;
		private int battleGoalsReached;

		public int OperationStep => operationStep;
		public int BattleGoalsReached => battleGoalsReached;

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("step", operationStep);
			info.AddValue("goals", battleGoalsReached);
		}
	}
}
