/*
 * A serializable snapshot of a stress value, made from a number or from a Stress tracker. It is
 * saved and loaded under the name "currentStress".
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Characters.NonAbilities
{
	[Serializable]
	public struct StressRecord : ISerializable
	{
		private int currentStress;

		/// <summary>
		/// No clamping happens here; it happens when StressFactoryRecord builds a Stress from the
		/// record.
		/// </summary>
		public StressRecord(int currentStress) => this.currentStress = currentStress;
		public StressRecord(Stress stressTracker) => currentStress = stressTracker.CurrentStress;

		/// <summary>
		/// The name read here must match the one GetObjectData writes.
		/// </summary>
		public StressRecord(SerializationInfo info, StreamingContext context)
		{
			currentStress = info.GetInt32("currentStress");
		}

		public int CurrentStress => currentStress;

		public void GetObjectData(SerializationInfo info, StreamingContext context) => info.AddValue("currentStress", currentStress);
	}
}
