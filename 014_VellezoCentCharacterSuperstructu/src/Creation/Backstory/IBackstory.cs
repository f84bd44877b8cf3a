/*
 * A selectable backstory: identifier, name, descriptions of its extra modifiers and requirements,
 * the modifier set it carries, and its requirement set.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IBackstory
    {
        string Id { get; }
        string BackstoryName { get; }
        string Description { get; }
        string ExtraModifiersDescription { get; }
        string ExtraRequirementsDescription { get; }
        ModifierSet Modifiers { get; }
        IBackstoryRequirementSet Requirements { get; }
    }
}
