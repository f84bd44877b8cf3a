/*
 * Everything the player chose during creation, read-only: bonus features, backstory, total
 * attributes, total and potential skills, extra money and name.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    public interface IPlayerCreationSelection
    {
        SelectedFeatureContainer BonusFeaturesSelected { get; }
        SelectedBackstory Backstory { get; }
        IAttributeSet TotalAttributes { get; }
        TotalSkillSet TotalSkills { get; }
        TotalSkillSet TotalPotentialSkills { get; }
        int AdditionalMoney { get; }
        PlayerName PlayerName { get; }
    }
}
