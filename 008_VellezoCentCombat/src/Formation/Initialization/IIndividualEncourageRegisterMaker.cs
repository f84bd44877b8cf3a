/*
 * Builds a mutable list of IndividualEncouragementMark entries from a CenturyPersonSet. ILullView
 * takes such marks as candidates and raises one back through its selection event.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Lull;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IIndividualEncourageRegisterMaker
    {
        [UsedImplicitly] List<IndividualEncouragementMark> MakeRegister(CenturyPersonSet centuryPeople);
    }
}
