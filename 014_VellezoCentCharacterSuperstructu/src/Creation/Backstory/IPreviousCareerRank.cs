/*
 * A rank in a previous career, with its modifiers, its requirements and the earlier rank it
 * requires.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IPreviousCareerRank
    {
        string Description { get; }
        string Id { get; }
        ModifierSet Modifiers { get; }
        PreviousCareerRank PrevServiceRequirement { get; }
        string RankName { get; }
        RequirementSet Requirements { get; }
    }
}
