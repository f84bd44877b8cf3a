/*
 * Forwards level changes of one skill set's four levelable skills as a single Changed event
 * carrying that set.
 */
namespace Vellezo.Cent.Characters.Skills
{
	using System;

	public class SkillSetListener
	{
		private ISkillSetLevelable currentSkills;

		public event EventHandler<ISkillSetLevelable> Changed;

		/// <summary>
		/// Load does not detach from a set loaded before, so that set's handlers stay attached
		/// unless Unload runs first; loading the same set twice subscribes twice.
		/// </summary>
		public void Load(ISkillSetLevelable skills)
		{
			this.currentSkills = skills;

			this.currentSkills.LevelableDiscipline.LevelIncreased += this.SkillLevelChanged;
			this.currentSkills.LevelableDiscipline.LevelDecreased += this.SkillLevelChanged;
			this.currentSkills.LevelableJavelin.LevelIncreased += this.SkillLevelChanged;
			this.currentSkills.LevelableJavelin.LevelDecreased += this.SkillLevelChanged;
			this.currentSkills.LevelableShield.LevelIncreased += this.SkillLevelChanged;
			this.currentSkills.LevelableShield.LevelDecreased += this.SkillLevelChanged;
			this.currentSkills.LevelableShortSword.LevelIncreased += this.SkillLevelChanged;
			this.currentSkills.LevelableShortSword.LevelDecreased += this.SkillLevelChanged;
		}

		public void Unload()
		{
			// Nothing is loaded, so there is nothing to detach.
			if (this.currentSkills == null)
			{
				return;
			}

			this.currentSkills.LevelableDiscipline.LevelIncreased -= this.SkillLevelChanged;
			this.currentSkills.LevelableDiscipline.LevelDecreased -= this.SkillLevelChanged;
			this.currentSkills.LevelableJavelin.LevelIncreased -= this.SkillLevelChanged;
			this.currentSkills.LevelableJavelin.LevelDecreased -= this.SkillLevelChanged;
			this.currentSkills.LevelableShield.LevelIncreased -= this.SkillLevelChanged;
			this.currentSkills.LevelableShield.LevelDecreased -= this.SkillLevelChanged;
			this.currentSkills.LevelableShortSword.LevelIncreased -= this.SkillLevelChanged;
			this.currentSkills.LevelableShortSword.LevelDecreased -= this.SkillLevelChanged;

			this.currentSkills = null;
		}

		/// <summary>
		/// Raises Changed for both increases and decreases, passing the loaded set and not the
		/// individual skill.
		/// </summary>
		private void SkillLevelChanged(object sender, EventArgs e)
		{
			this.Changed?.Invoke(this, this.currentSkills);
		}
	}
}
