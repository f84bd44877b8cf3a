/*
 * Turns a character's current ability levels into negative XP entries in a TurnChangeBuffer.
 * Attributes and skills go through separate DeclineCalculator instances: an attribute is measured
 * against its base value, and a skill against its potential. Each public method covers one group,
 * five physical attributes, four soldier skills or two century skills, with one Assign call per
 * ability and nothing else, so the caller decides which groups decline and when.
 */
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.Camp.Training.Decline
{
    /// <summary>
    /// Each turn, physical attributes decline toward their base value and skills toward their
    /// potential; the declines are written into the buffer as XP losses.
    /// </summary>
    public class AbilitiesDecliner
    {
        /// <summary>
        /// Used only by the attribute overload of GetDecline.
        /// </summary>
        private readonly DeclineCalculator attributesCalculator;
        private readonly DeclineCalculator skillsCalculator;

        public AbilitiesDecliner(DeclineCalculator attributesCalculator, DeclineCalculator skillsCalculator)
        {
            this.attributesCalculator = attributesCalculator;
            this.skillsCalculator = skillsCalculator;
        }

        /// <summary>
        /// The five Assign calls are independent; Endurance declines here along with the other
        /// physical attributes.
        /// </summary>
        public void AttributesDecline(IAttributeSetLevelable attributes, TurnChangeBuffer buffer)
        {
            buffer.AssignStrength(-GetDecline(attributes.LevelableStrength));
            buffer.AssignConstitution(-GetDecline(attributes.LevelableConstitution));
            buffer.AssignEndurance(-GetDecline(attributes.LevelableEndurance));
            buffer.AssignQuickness(-GetDecline(attributes.LevelableQuickness));
            buffer.AssignCoordination(-GetDecline(attributes.LevelableCoordination));
        }

        /// <summary>
        /// LevelableShortSword feeds the buffer's Sword entry.
        /// </summary>
        public void SkillsDecline(ISkillSetLevelable skills, TurnChangeBuffer buffer)
        {
            buffer.AssignSword(-GetDecline(skills.LevelableShortSword));
            buffer.AssignShield(-GetDecline(skills.LevelableShield));
            buffer.AssignJavelin(-GetDecline(skills.LevelableJavelin));
            buffer.AssignDiscipline(-GetDecline(skills.LevelableDiscipline));
        }

        public void CenturySkillsDecline(ICenturySkillSetLevelable skills, TurnChangeBuffer buffer)
        {
            buffer.AssignArtillery(-GetDecline(skills.LevelableArtillery));
            buffer.AssignEngineering(-GetDecline(skills.LevelableEngineering));
        }

        /// <summary>
        /// Each caller negates the result before assigning it, so a decline of 3 goes into the
        /// buffer as -3.
        /// </summary>
        private int GetDecline(ILevelableAttribute attribute)
        {
            return attributesCalculator.CalculateDecline(attribute.GetLevel(), attribute.BaseValue);
        }

        /// <summary>
        /// This overload is picked by argument type: a skill uses skillsCalculator and
        /// PotentialValue, while an attribute uses attributesCalculator and BaseValue.
        /// </summary>
        private int GetDecline(ILevelableSkill skill)
        {
            return skillsCalculator.CalculateDecline(skill.GetLevel(), skill.PotentialValue);
        }
    }
}
