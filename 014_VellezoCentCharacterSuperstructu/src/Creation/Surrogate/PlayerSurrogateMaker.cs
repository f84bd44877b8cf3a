/*
 * Creates the player from a PlayerSurrogateData asset. It builds modifiable copies of the
 * attributes and skills, a feature container and a backstory with its previous career ranks, and
 * combines them into a PlayerCreationSelection. The selection's name is then filled from the
 * asset. PlayerCreator finally receives the selection together with the asset's initial rank.
 */
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Creation.AbilitiesAssignment;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate {


public class PlayerSurrogateMaker : ScriptableObject
{
    [SerializeField] private PlayerCreator playerCreator;

    public void MakePlayerSurrogate(PlayerSurrogateData surrogateData)
    {
        // Copies into new modifiable sets, so creation code can change them without altering the
        // asset's values.
        ModifiableAttributeSet attributes = GetAttributes(surrogateData.InititalAttributes);
        ModifiableLegionarySkillSet skillsCurrent = GetSkills(surrogateData.InitialSkills);
        ModifiableLegionarySkillSet skillsPotential = GetSkills(surrogateData.PotentialSkills);

        PlayerAbilitiesAssignment abilitiesAssignment
            = new PlayerAbilitiesAssignment(0, attributes, skillsCurrent, skillsPotential);
        SelectedFeatureContainer features = GetFeatures(surrogateData);
        SelectedBackstory backstory = GetBackStory(surrogateData);

        PlayerCreationSelection selectionContainer = new PlayerCreationSelection(abilitiesAssignment, features, backstory);
        // The name is written into the PlayerName held by the selection after construction, and
        // this must happen before CreatePlayer reads the selection.
        SetPlayerName(selectionContainer.PlayerName, surrogateData);

        playerCreator.CreatePlayer(selectionContainer, surrogateData.InitialRank);
    }

    private ModifiableAttributeSet GetAttributes(Characters.Attributes.IAttributeSet attributes)
    {
        return new ModifiableAttributeSet(
            attributes.Awareness,
            attributes.Bravery,
            attributes.Charisma,
            attributes.Constitution,
            attributes.Coordination,
            attributes.Endurance,
            attributes.Intellect,
            attributes.Quickness,
            attributes.Strength
        );
    }

    /// <summary>
    /// Copies only the four legionary skills Discipline, Javelin, Shield and ShortSword.
    /// </summary>
    private ModifiableLegionarySkillSet GetSkills(Characters.Skills.IReadableLegionarySkillSet skills)
    {
        return new ModifiableLegionarySkillSet(
            skills.Discipline,
            skills.Javelin,
            skills.Shield,
            skills.ShortSword
        );;
    }

    private SelectedFeatureContainer GetFeatures(PlayerSurrogateData surrogateData)
    {
        // Capacity equals the number of selected features, counted with LINQ over the same
        // sequence that is then iterated.
        SelectedFeatureContainer container = new SelectedFeatureContainer(surrogateData.PlayerSelectedFeatures.Count());
        foreach(BonusFeature feature in surrogateData.PlayerSelectedFeatures)
        {
            container.AddBonusFeature(feature);
        }
        return container;
    }

    private SelectedBackstory GetBackStory(PlayerSurrogateData surrogateData)
    {   
        // Starts empty; ranks are added in the order the asset lists them.
        PreviousCareer previousCareer = new PreviousCareer();
        foreach(PreviousCareerRank rank in surrogateData.BackstoryHeldRanks)
        {
            previousCareer.AddRank(rank);
        }
        SelectedBackstory selectedBackstory = new SelectedBackstory(surrogateData.Backstory, previousCareer);
        return selectedBackstory;
    }

    /// <summary>
    /// Overwrites all three name parts, including with empty strings if the asset leaves them
    /// blank.
    /// </summary>
    private void SetPlayerName(PlayerName playerName, PlayerSurrogateData surrogateData)
    {
        playerName.Praenomen = surrogateData.Praenomen;
        playerName.Nomen = surrogateData.Nomen;
        playerName.Cognomen = surrogateData.Cognomen;
    }
}

}
