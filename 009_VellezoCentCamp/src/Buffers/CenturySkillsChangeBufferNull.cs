/*
 * Do-nothing ICenturySkillsChangeBuffer: its assign methods, Flush and tolerance setter all ignore
 * their input.
 */
namespace Vellezo.Cent.Camp.Buffers
{
	internal class CenturySkillsChangeBufferNull : ICenturySkillsChangeBuffer
	{
		public void AssignArtillery(int xp) { }

		public void AssignEngineering(int xp) { }


		public void Flush() { }


		public void SetChangeTolerance(IChangeTolerance changeTolerance) { }
	}
}
