/*
 * Unity component that turns the FirstCenturyData asset into the model and controller for the
 * century summary screen. CreateCenturyModel copies the asset's numbers into attribute and skill
 * sets and wraps them in a CenturyAbilitiesAssignment. It also builds an identity from the century
 * name, the legion and the first possible cohort. MakeCenturySummaryController then binds that
 * model to the serialized view. The model must be created first, and the controller's constructor
 * replaces the cohort chosen here with a random one from the same list.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
    using Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century;
    using Vellezo.Cent.Characters.Attributes;
    using Vellezo.Cent.Characters.Skills;
    using Vellezo.Cent.Localization;
    using System.Linq;
    using UnityEngine;

    public class CenturySummaryFactory : MonoBehaviour
    {
        [SerializeField]    private CenturySummaryView view;
        [SerializeField]    private FirstCenturyData initData;

        public CenturySummaryData CreateCenturyModel()
        {
            // The single physicalAttribute value fills five of the nine positional arguments (the
            // fourth, fifth, sixth, eighth and ninth), so all of them start equal. The argument
            // order must follow the ModifiableAttributeSet constructor.
            ModifiableAttributeSet attributes = new ModifiableAttributeSet(
                this.initData.Awareness,
                this.initData.Bravery,
                this.initData.Charisma,
                this.initData.PhysicalAttribute,
                this.initData.PhysicalAttribute,
                this.initData.PhysicalAttribute,
                this.initData.Intellect,
                this.initData.PhysicalAttribute,
                this.initData.PhysicalAttribute);
            ModifiableLegionarySkillSet legSkillsInitial = new ModifiableLegionarySkillSet(
                this.initData.Discipline,
                this.initData.Javelin,
                this.initData.Shield,
                this.initData.ShortSword);
            ModifiableLegionarySkillSet legSkillsPotential = new ModifiableLegionarySkillSet(
                this.initData.PotentialDiscipline,
                this.initData.PotentialJavelin,
                this.initData.PotentialShield,
                this.initData.PotentialShortSword);
            // Arguments are positional: ModifiableCenturySkillSet takes artillery and then
            // engineering, which is the order passed here.
            ModifiableCenturySkillSet cenSkillsInitial = new ModifiableCenturySkillSet(
                this.initData.Artillery,
                this.initData.Engineering);
            ModifiableCenturySkillSet cenSkillsPotential = new ModifiableCenturySkillSet(
                this.initData.PotentialArtillery,
                this.initData.PotentialEngineering);
            CenturyAbilitiesAssignment abilities = new CenturyAbilitiesAssignment(
                attributes,
                legSkillsInitial,
                legSkillsPotential,
                cenSkillsInitial,
                cenSkillsPotential);

            // First() throws InvalidOperationException when possibleCohorts is empty, so the asset
            // needs at least one cohort.
            CenturyAffiliation affiliation = new CenturyAffiliation(
                this.initData.Legion,
                this.initData.PossibleCohorts.First());
            CenturyIdentity identity = new CenturyIdentity(this.initData.CenturyName, affiliation);

            return new CenturySummaryData(abilities, identity, this.initData.UnitSize);
        }

        public CenturySummaryController MakeCenturySummaryController(CenturySummaryData summaryData)
        {
            return new CenturySummaryController(this.view, summaryData, this.initData.SkillDescriptions, this.initData.PossibleCohorts);
        }

        private void OnValidate()
        {
        }
    }
}
