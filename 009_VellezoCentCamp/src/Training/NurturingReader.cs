/*
 * Exposes the player's nurturing quality through the training accessor. The value is read anew on
 * every access of NurturingScore and is not cached.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training
{
	public class NurturingReader : INurturingReader
	{
		private readonly Accessors.TrainingAccessor trainingAccessor;

		public NurturingReader(Accessors.TrainingAccessor trainingAccessor)
		{
			this.trainingAccessor = trainingAccessor;
		}

		public RangedScore NurturingScore => trainingAccessor.GetPlayerAccessor().GetNurturingQuality();
	}
}
