/*
 * Starting numbers for ability assignment: the attribute point pool, limits and cost settings. It
 * also gives start values for attributes, bravery and three skills, and start potentials for those
 * three skills.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment
{
    public interface IPlayerAbilitiesInitData
    {
        int AttributeIncreasedCostMultiplier { get; }
        int AttributeIncreasedCostThreshold { get; }
        int AttributeLimit { get; }
        int AttributeMaxDrop { get; }
        int AttributePoints { get; }
        int StartValueAttribute { get; }
        int StartValueBravery { get; }
        int StartValueDiscipline { get; }
        int StartValueJavelin { get; }
        int StartValueMelee { get; }
        int StartPotentialDiscipline { get; }
        int StartPotentialJavelin { get; }
        int StartPotentialMelee { get; }
    }
}
