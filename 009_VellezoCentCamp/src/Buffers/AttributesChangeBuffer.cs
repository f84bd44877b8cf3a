/*
 * Holds accumulated physical XP for five attributes and moves it into a levelable attribute set on
 * Flush. Each register value passes through the current change tolerance before ModifyXp is
 * called. The register is reset afterwards. Callers write XP directly into the exposed register,
 * because this buffer has no Assign methods.
 */
using Vellezo.Cent.Camp.Registers;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Camp.Buffers
{
	public class AttributesChangeBuffer : IChangeBuffer
	{
		private PhysicalChangeRegister physicalXpRegister;
		private IAttributeSetLevelable attributes;
		private IChangeTolerance changeTolerance;


		public AttributesChangeBuffer(PhysicalChangeRegister physicalXpRegister, IAttributeSetLevelable attributes)
		{
			this.physicalXpRegister = physicalXpRegister;
			this.attributes = attributes;
			// Flush always has a tolerance object to call, even if SetChangeTolerance is never
			// used.
			changeTolerance = new ChangeToleranceNull();
		}


		public PhysicalChangeRegister PhysicalXpRegister
		{
			get { return physicalXpRegister; }
		}


		public void SetChangeTolerance(IChangeTolerance changeTolerance)
		{
			this.changeTolerance = changeTolerance;
		}

		public void Flush()
		{
			attributes.LevelableStrength.ModifyXp(
				changeTolerance.ApplyTolerance(physicalXpRegister.Strength));

			attributes.LevelableConstitution.ModifyXp(
				changeTolerance.ApplyTolerance(physicalXpRegister.Constitution));

			attributes.LevelableEndurance.ModifyXp(
				changeTolerance.ApplyTolerance(physicalXpRegister.Endurance));

			attributes.LevelableQuickness.ModifyXp(
				changeTolerance.ApplyTolerance(physicalXpRegister.Quickness));

			attributes.LevelableCoordination.ModifyXp(
				changeTolerance.ApplyTolerance(physicalXpRegister.Coordination));

			// Reset happens only after all five attributes are updated, so the XP accumulated this
			// round is applied exactly once.
			physicalXpRegister.ResetAll();
		}
	}
}
