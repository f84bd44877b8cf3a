/*
 * Builds a complete century from a CenturySurrogateData asset instead of from interactive choices.
 * Stored attributes and skills are copied into modifiable sets and wrapped into the summary and
 * selection objects, and CenturyCreator then creates the century with its optio. Only after that
 * does the code read the century accessor and add staff. The signifer and tesserarius are created
 * through LegionaryCreator with picked names and then given principalis ranks. Notable individuals
 * are created the same way and added to the century's people, after the people's pending count has
 * been set.
 */
using System;
using System.Linq;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Items;
using Vellezo.Cent.Localization.Names;
using UnityEngine;


namespace Vellezo.Cent.CharacterSuperstructure.Creation.Surrogate {
public class CenturySurrogateMaker : ScriptableObject
{
    [SerializeField] private CenturyCreator centuryCreator;
    [SerializeField] private LegionaryCreator legionaryCreator;
    [SerializeField] private PrincipalisAssigner principalisAssigner;
    [SerializeField] private PrincipalesRankTable principalesRanks;

    [Header("Accessors")]
    [SerializeField] private EntityAccessor entityAccessor;
    [SerializeField] private NameListAccessor accessorPraenomina;
    [SerializeField] private NameListAccessor accessorNomina;
    [SerializeField] private LegionaryCreationConstants legionaryCreationConstants;

    [Header("Inventory")]
    [SerializeField] private ItemFactory itemFactory;
    [SerializeField] private SigniferEquipper signiferEquipper;

    /// <summary>
    /// The accessor and the century's people are read only after CreateCenturyWithOptio has run, so
    /// the staff steps come after century creation.
    /// </summary>
    public void MakeCenturySurrogate(CenturySurrogateData surrogateData)
    {
        // Stored values are copied into new modifiable sets, so later changes do not write back
        // into the asset.
        ModifiableAttributeSet attributes = GetAttributes(surrogateData.InititalAttributes);
        ModifiableLegionarySkillSet skillsCurrent = GetSkills(surrogateData.InitialSkills);
        ModifiableLegionarySkillSet skillsPotential = GetSkills(surrogateData.PotentialSkills);
        
        // For both sets, the artillery value is the first argument and engineering the second.
        ModifiableCenturySkillSet skillsArtilleryCurrent = new ModifiableCenturySkillSet(surrogateData.ArtilleryInitial, surrogateData.EngineeringInitial);
        ModifiableCenturySkillSet skillsArtilleryPotential = new ModifiableCenturySkillSet(surrogateData.ArtilleryPotential, surrogateData.EngineeringPotential);

        CenturyAbilitiesAssignment abilitiesAssignment
            = new CenturyAbilitiesAssignment(attributes, skillsCurrent, skillsPotential, skillsArtilleryCurrent, skillsArtilleryPotential);
        CenturyAffiliation affiliation = new CenturyAffiliation(surrogateData.Legion, surrogateData.Cohort);
        CenturyIdentity identity = new CenturyIdentity(surrogateData.CenturyName, affiliation);
        CenturySummaryData centurySummaryData = new CenturySummaryData(abilitiesAssignment, identity, surrogateData.Size);
        CenturyCreationSelection selection = new CenturyCreationSelection(centurySummaryData);
        // The optio's name comes straight from the asset's praenomen and nomen; every other staff
        // member gets a picked name.
        LegionaryName optionName = new LegionaryName(surrogateData.OptioPraenomen, surrogateData.OptioNomen);
        selection.OptioCandidateSelected = new LegionaryRawData(optionName, surrogateData.OptioData.Attributes, surrogateData.OptioData.SkillsCurrent, surrogateData.OptioData.SkillsPotential);
        centuryCreator.CreateCenturyWithOptio(selection);

        CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();
        // One picker serves all staff. Each pick is checked against the player through a
        // PlayerNameComparer built from NomenPlayerLetters, and a LegionaryNameComparerNull
        // instance is passed as the second comparer.
        LegionaryNamePicker namePicker = new LegionaryNamePicker(entityAccessor.GetPlayerAccessor(), accessorPraenomina, accessorNomina);
        PlayerNameComparer playerNameComparer = new PlayerNameComparer(legionaryCreationConstants.NomenPlayerLetters);
        ILegionaryNameComparer otherNameComparer = new LegionaryNameComparerNull();


        // The signifer is handled before the tesserarius, so it takes the first picked name; a
        // null asset skips the post.
        if(surrogateData.SigniferData != null)
        {
            LegionaryName signiferName = namePicker.PickName(playerNameComparer, otherNameComparer);
            LegionaryRawData signiferRawData = MakeLegionaryRawData(surrogateData.SigniferData, signiferName);
            Legionary signifer = legionaryCreator.CreateLegionary(signiferRawData);
            principalisAssigner.AssignNewPrincipalis(signifer, principalesRanks.Signifer);
        }
        
        if(surrogateData.TesserariusData != null)
        {
            LegionaryName tesserariusName = namePicker.PickName(playerNameComparer, otherNameComparer);
            LegionaryRawData tesserariusRawData = MakeLegionaryRawData(surrogateData.TesserariusData, tesserariusName);
            Legionary tesserarius = legionaryCreator.CreateLegionary(tesserariusRawData);
            principalisAssigner.AssignNewPrincipalis(tesserarius, principalesRanks.Tesserarius);
        }

        // The pending count is set to the full number before any individual is added.
        centuryAccessor.GetCenturyPeople().PendingNotableIndividuals = surrogateData.NotableIndividualsData.Count();
        // Each notable individual gets its own picked name, and the people object is fetched again
        // from the accessor for every addition.
        foreach(LegionarySurrogateData nIndSurrogate in surrogateData.NotableIndividualsData)
        {
            LegionaryName nIndName = namePicker.PickName(playerNameComparer, otherNameComparer);
            LegionaryRawData nIndRawData = MakeLegionaryRawData(nIndSurrogate, nIndName);
            Legionary nInd = legionaryCreator.CreateLegionary(nIndRawData);
            centuryAccessor.GetCenturyPeople().AddNotableIndividual(nInd);
        }



    }

    /// <summary>
    /// Copies all nine attribute values, in the order the ModifiableAttributeSet constructor takes
    /// them.
    /// </summary>
    private ModifiableAttributeSet GetAttributes(IAttributeSet attributes)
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
    /// Copies only Discipline, Javelin, Shield and ShortSword into the modifiable legionary set.
    /// </summary>
    private ModifiableLegionarySkillSet GetSkills(IReadableLegionarySkillSet skills)
    {
        return new ModifiableLegionarySkillSet(
            skills.Discipline,
            skills.Javelin,
            skills.Shield,
            skills.ShortSword
        );;
    }

    /// <summary>
    /// The caller supplies the name; attributes and both skill sets are passed straight from the
    /// asset, not copied.
    /// </summary>
    private LegionaryRawData MakeLegionaryRawData(LegionarySurrogateData surrogateData, LegionaryName legionaryName)
    {
        LegionaryRawData rawdata 
            = new LegionaryRawData(
                legionaryName,
                surrogateData.Attributes,
                surrogateData.SkillsCurrent,
                surrogateData.SkillsPotential
            );
        return rawdata;
    }

}

}
