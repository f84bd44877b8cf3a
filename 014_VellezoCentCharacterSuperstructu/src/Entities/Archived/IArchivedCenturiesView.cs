/*
 * Archived centuries screen. A selector built from ArchivedCenturySelectionData raises
 * CenturySelected with an int, and the caller shows the size, attributes and skills of the
 * selected century. The people panel and the fallen-people panel are reached through the two
 * properties.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface IArchivedCenturiesView
    {
        event EventHandler<int> CenturySelected;

        IArchivedCenturyPeopleView PeopleView { get; }
        ISubViewOpenerFallenPeople OpenerFallenPeople { get; }

        void InitCenturySelector(IReadOnlyCollection<ArchivedCenturySelectionData> archivedCenturies);

        void DisplaySize(CenturySizePlain size);

        void DisplayAttributes(Characters.Attributes.IAttributeSet attributes);

        /// <summary>
        /// Skills come as a general set plus a set specific to the century.
        /// </summary>
        void DisplaySkills(Characters.Skills.ISkillSet skills, Characters.Skills.ICenturySkillSet centurySpecificSkills);
    }
}
