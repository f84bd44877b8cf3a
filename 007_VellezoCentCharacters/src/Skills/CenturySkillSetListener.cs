/*
 * Republishes level changes of a loaded century skill set as one Changed event that carries the
 * whole set. Load subscribes to the increase and decrease events of both skills. Unload detaches
 * them and clears the held set. Load does not detach a previously loaded set, so call Unload
 * before loading another.
 */
using System;

namespace Vellezo.Cent.Characters.Skills
{
    public class CenturySkillSetListener
    {
        public event EventHandler<ICenturySkillSetLevelable> Changed;

        ICenturySkillSetLevelable currentSkills;

        public void Load(ICenturySkillSetLevelable skills)
        {
            currentSkills = skills;
            currentSkills.LevelableArtillery.LevelIncreased += SkillLevelChanged;
            currentSkills.LevelableArtillery.LevelDecreased += SkillLevelChanged;
            currentSkills.LevelableEngineering.LevelIncreased += SkillLevelChanged;
            currentSkills.LevelableEngineering.LevelDecreased += SkillLevelChanged;
        }
        public void Unload()
        {
            // Returns early when nothing is loaded, so a repeated Unload does nothing.
            if (currentSkills == null) return;
            currentSkills.LevelableArtillery.LevelIncreased -= SkillLevelChanged;
            currentSkills.LevelableArtillery.LevelDecreased -= SkillLevelChanged;
            currentSkills.LevelableEngineering.LevelIncreased -= SkillLevelChanged;
            currentSkills.LevelableEngineering.LevelDecreased -= SkillLevelChanged;
            currentSkills = null;
        }

        /// <summary>
        /// The sender and event args are dropped. Subscribers get the current set, not the single
        /// skill that changed.
        /// </summary>
        void SkillLevelChanged(object sender, EventArgs e) => Changed?.Invoke(this, currentSkills);
    }
}
