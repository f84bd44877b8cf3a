/*
 * Asset holding a fixed set of century creation choices, which CenturySurrogateMaker feeds through
 * century and legionary creation. It stores the century name and legion and cohort affiliation,
 * the century's attributes and current and potential legionary skills, and artillery and
 * engineering values. It also stores unit size, the optio's name and stats, and optional signifer,
 * tesserarius and notable-individual data. Fields are exposed read-only, through interface types
 * where one is available.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Localization;
using UnityEngine;


namespace Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate {
public class CenturySurrogateData : ScriptableObject {

    [SerializeField] private CenturyName centuryName;
    
    [Header("Affiliation")]
    [SerializeField] private LocalizableText legion;
    [SerializeField] private LocalizableText cohort;

    [Header("Abilities")]
    [SerializeField] private AttributeSetPlainSO inititalAttributes;
    [SerializeField] private SkillSetLegionaryPlainSO initialSkills;
    [SerializeField] private SkillSetLegionaryPlainSO potentialSkills;
    /// <summary>
    /// CenturySurrogateMaker pairs these into two century skill sets: initial artillery with
    /// initial engineering, and potential artillery with potential engineering.
    /// </summary>
    [SerializeField] private int artilleryInitial;
    [SerializeField] private int artilleryPotential;
    [SerializeField] private int engineeringInitial;
    [SerializeField] private int engineeringPotential;

    [Header("Character Production")]
    [SerializeField] private NpcProductionInFormationData npcProductionData;
    [SerializeField] private PeopleGenerationConfiguration peopleGenerationSettings;

    [Header("Unit Size")]
    [SerializeField] private int size;

    [Header("Optio")]
    [SerializeField] private LocalizableText optioPraenomen;
    [SerializeField] private LocalizableText optioNomen;
    /// <summary>
    /// Its Attributes, SkillsCurrent and SkillsPotential become the optio's raw data, together with
    /// the praenomen and nomen above.
    /// </summary>
    [SerializeField] private OptioCandidateData optioData;

    [Header("Tesserarius")]
    [SerializeField] private LegionarySurrogateData tesserariusData;
    [Header("Signifer")]
    [SerializeField] private LegionarySurrogateData signiferData;
    /// <summary>
    /// Its element count becomes the century's pending notable-individual count, and each element
    /// is turned into one legionary; an empty array creates none.
    /// </summary>
    [SerializeField] private LegionarySurrogateData[] notableIndividualsData;


    public CenturyName CenturyName { get => centuryName; }
    public LocalizableText Legion { get => legion; }
    public LocalizableText Cohort { get => cohort; }
    public IAttributeSet InititalAttributes { get => inititalAttributes; }
    public IReadableLegionarySkillSet InitialSkills { get => initialSkills; }
    public IReadableLegionarySkillSet PotentialSkills { get => potentialSkills; }
    public int ArtilleryInitial { get => artilleryInitial; }
    public int ArtilleryPotential { get => artilleryPotential; }
    public int EngineeringInitial { get => engineeringInitial; }
    public int EngineeringPotential { get => engineeringPotential; }
    public INpcProductionInFormationData NpcProductionData { get => npcProductionData; }
    public IPeopleGenerationConfiguration PeopleGenerationSettings { get => peopleGenerationSettings; }
    public int Size { get => size; }
    public LocalizableText OptioPraenomen { get => optioPraenomen; }
    public LocalizableText OptioNomen { get => optioNomen; }


    public OptioCandidateData OptioData { get => optioData; }
    public LegionarySurrogateData TesserariusData { get => tesserariusData; }
    public LegionarySurrogateData SigniferData { get => signiferData; }
    public LegionarySurrogateData[] NotableIndividualsData { get => notableIndividualsData; }
}


}
