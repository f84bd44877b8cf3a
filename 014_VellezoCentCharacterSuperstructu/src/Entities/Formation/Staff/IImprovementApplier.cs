/*
 * Applies improvements to levelable attributes and skills, taking both a current and a previous
 * progression value. GetOverview reports an OverviewImprovementApplier for a single progression
 * value.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public interface IImprovementApplier
    {
        void ApplyImprovements(int currentProgression, int previousProgression, IAttributeSetLevelable attributes, ISkillSetLevelable skills);

        OverviewImprovementApplier GetOverview(int currentProgression);
    }
}
