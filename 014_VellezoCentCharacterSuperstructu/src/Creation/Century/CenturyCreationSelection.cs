/*
 * Holds what the player edits while creating a century: the chosen optio candidate and the unit
 * size, alongside the identity and ability sets taken from the summary data. The ability
 * properties read through the shared CenturyAbilitiesAssignment each time and return the
 * modifiable sets as read-only interfaces. The unit size is copied as an int at construction, so
 * SetUnitSize changes only this object and not the summary data.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public class CenturyCreationSelection
    {
        private int unitSize;
        private CenturyIdentity identity;
        private CenturyAbilitiesAssignment centuryAbilities;
        private LegionaryRawData optioCandidateSelected;


        public CenturyCreationSelection(CenturySummaryData centurySummaryData)
        {
            this.centuryAbilities = centurySummaryData.AbilitiesAssignment;
            this.identity = centurySummaryData.Identity;
            this.unitSize = centurySummaryData.UnitSize;
        }



        /// <summary>
        /// Stays null until a caller assigns the chosen candidate.
        /// </summary>
        public LegionaryRawData OptioCandidateSelected
        {
            get => optioCandidateSelected;
            set => optioCandidateSelected = value;
        }

        public int UnitSize => unitSize;
        public IAttributeSet AverageAttributes => centuryAbilities.AverageAttributes;
        public IReadableLegionarySkillSet AverageSkillsInitial => centuryAbilities.AverageSkillsInitial;
        public IReadableLegionarySkillSet AverageSkillsPotential => centuryAbilities.AverageSkillsPotential;
        public ICenturySkillSet CenturySkillsInitial => centuryAbilities.CenturySkillsInitial;
        public ICenturySkillSet CenturySkillsPotential => centuryAbilities.CenturySkillsPotential;
        public CenturyIdentity Identity => identity;


        public void SetUnitSize(int size)
        {
            unitSize = size;
        }
    }
}
