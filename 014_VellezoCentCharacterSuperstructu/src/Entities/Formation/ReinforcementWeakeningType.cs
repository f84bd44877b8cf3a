/*
 * Kinds of weakening a reinforcement can apply: skill XP, physical attribute XP, skill potential,
 * or mental attribute base.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public enum ReinforcementWeakeningType
    {
        SkillsXp,
        PhysicalAttributesXp,
        SkillsPotential,
        MentalAttributesBase
    }
}
