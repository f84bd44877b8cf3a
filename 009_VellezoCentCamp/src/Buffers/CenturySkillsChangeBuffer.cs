/*
 * Accumulates artillery and engineering XP in a register. On Flush, each total passes through the
 * current change tolerance into the levelable century skill set, and then the register is reset. A
 * ChangeToleranceNull object is used until SetChangeTolerance supplies another.
 */
using Vellezo.Cent.Camp.Registers;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Camp.Buffers
{
	public class CenturySkillsChangeBuffer : ICenturySkillsChangeBuffer
	{
		private CenturySkillsChangeRegister xpRegister;
		private ICenturySkillSetLevelable skills;
		private IChangeTolerance changeTolerance;


		public CenturySkillsChangeBuffer(CenturySkillsChangeRegister xpRegister, ICenturySkillSetLevelable skills)
		{
			this.xpRegister = xpRegister;
			this.skills = skills;
			changeTolerance = new ChangeToleranceNull();
		}


		public void SetChangeTolerance(IChangeTolerance changeTolerance)
		{
			this.changeTolerance = changeTolerance;
		}


		public void AssignArtillery(int xp)
		{
			xpRegister.Artillery += xp;
		}

		public void AssignEngineering(int xp)
		{
			xpRegister.Engineering += xp;
		}


		public void Flush()
		{
			skills.LevelableArtillery.ModifyXp(changeTolerance.ApplyTolerance(xpRegister.Artillery));
			skills.LevelableEngineering.ModifyXp(changeTolerance.ApplyTolerance(xpRegister.Engineering));

			// Reset comes after both skills are updated, so the XP from this round is not carried
			// into the next Flush.
			xpRegister.ResetAll();
		}
	}
}
