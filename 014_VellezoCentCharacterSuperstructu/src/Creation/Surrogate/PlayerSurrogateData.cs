/*
 * Editor-authored asset listing a full set of player creation choices. These are the three name
 * parts, initial attributes, initial and potential skills, selected bonus features, the backstory
 * with its previously held ranks, and the starting centurion rank. PlayerSurrogateMaker reads them
 * through these read-only properties and creates the player from them.
 */
using System.Collections;
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using UnityEngine;


namespace Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate {
[CreateAssetMenu(fileName = "Player Surrogate", menuName = "Cent/Creation/Player/Surrogate")]
public class PlayerSurrogateData : ScriptableObject {

    [Header("Name")]
    [SerializeField] private string praenomen;
    [SerializeField] private string nomen;
    [SerializeField] private string cognomen;

    [Header("Abilities")]
    [SerializeField] private AttributeSetPlainSO inititalAttributes;
    [SerializeField] private SkillSetLegionaryPlainSO initialSkills;
    [SerializeField] private SkillSetLegionaryPlainSO potentialSkills;

    [Header("Features")]
    [SerializeField] private BonusFeaturesData availableBonusFeatures;
    /// <summary>
    /// Added to the feature container in array order; the container's capacity is taken from the
    /// array length.
    /// </summary>
    [SerializeField] private BonusFeature[] playerSelectedFeatures;

    [Header("Backstory")]
    [SerializeField] private Backstory.Backstory backstory;
    /// <summary>
    /// Added in array order to a new PreviousCareer that goes into the backstory selection.
    /// </summary>
    [SerializeField] private PreviousCareerRank[] backstoryHeldRanks;

    [Header("Initial rank")]
    [SerializeField] CenturionRank initialRank;


    public string Praenomen { get => praenomen; }
    public string Nomen { get => nomen; }
    public string Cognomen { get => cognomen; }
    public IAttributeSet InititalAttributes { get => inititalAttributes; }
    public IReadableLegionarySkillSet InitialSkills { get => initialSkills; }
    public IReadableLegionarySkillSet PotentialSkills { get => potentialSkills; }
    public IBonusFeaturesReader AvailableBonusFeatures { get => availableBonusFeatures; }
    public IEnumerable<BonusFeature> PlayerSelectedFeatures { get => playerSelectedFeatures; }
    public Backstory.Backstory Backstory { get => backstory; }
    public IEnumerable<PreviousCareerRank> BackstoryHeldRanks { get => backstoryHeldRanks; }
    public CenturionRank InitialRank { get => initialRank; }

}

}
