/*
 * Computes, for a given past turn, how much xp each of four skills loses (sword, shield, javelin
 * and discipline) and adds those losses to a change buffer. The century's expertise values are
 * copied at construction. For each skill, RetroSkillDeclinerHelper first lowers the potential
 * according to how far into totalTurns the turn lies. The decline is then calculated from the
 * skill's level against that lowered potential.
 */
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Camp.Training.Decline;
using Vellezo.Cent.CharacterSuperstructure.Expertise;

namespace Vellezo.Cent.Camp.Training.Retroactive
{
    public class RetroSkillsDecliner
    {
        readonly DeclineCalculator calculatorSkills;
        readonly int totalTurns;
        readonly int expertiseSword;
        readonly int expertiseShield;
        readonly int expertiseJavelin;
        readonly int expertiseDiscipline;

        public RetroSkillsDecliner(DeclineCalculator calculatorSkills, ExpertiseTrackerTroop centuryExpertise, int totalTurns)
        {
            this.calculatorSkills = calculatorSkills;
            this.totalTurns = totalTurns;
            this.expertiseSword = centuryExpertise.Sword;
            this.expertiseShield = centuryExpertise.Shield;
            this.expertiseJavelin = centuryExpertise.Javelin;
            this.expertiseDiscipline = centuryExpertise.Discipline;
        }

        public void SkillsDecline(ISkillSetLevelable skills, SkillsChangeBuffer skillsChangeBuffer, int turn)
        {
            var potReductionSw = GetPotentialReduction(expertiseSword, turn);
            // The decline is negated so the buffer receives a loss, and the XP register
            // accumulates across calls.
            skillsChangeBuffer.XpRegister.Sword += -GetDeclineSkill(skills.LevelableShortSword, potReductionSw);
            var potReductionSh = GetPotentialReduction(expertiseShield, turn);
            skillsChangeBuffer.XpRegister.Shield += -GetDeclineSkill(skills.LevelableShield, potReductionSh);
            var potReductionJav = GetPotentialReduction(expertiseJavelin, turn);
            skillsChangeBuffer.XpRegister.Javelin += -GetDeclineSkill(skills.LevelableJavelin, potReductionJav);
            var potReductionDisc = GetPotentialReduction(expertiseDiscipline, turn);
            skillsChangeBuffer.XpRegister.Discipline += -GetDeclineSkill(skills.LevelableDiscipline, potReductionDisc);
        }

        int GetDeclineSkill(ILevelableSkill skill, int potentialReduction)
        {
            return calculatorSkills.CalculateDecline(skill.GetLevel(), skill.PotentialValue - potentialReduction);
        }

        /// <summary>
        /// The reduction starts at the expertise and drops by one each time the turn passes another
        /// multiple of totalTurns / expertise, never going below zero. Example: expertise 4 over 20
        /// turns steps every 5, so turn 12 gives 2. Expertise 0 gives 0.
        /// </summary>
        int GetPotentialReduction(int centuryExpertise, int turn)
        {
            return RetroSkillDeclinerHelper.GetPotentialReduction(centuryExpertise, turn, totalTurns);
        }
    }
}
