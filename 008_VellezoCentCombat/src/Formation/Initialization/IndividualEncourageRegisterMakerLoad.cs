namespace Vellezo.Cent.Combat.Formation.Initialization
{
    using System.Collections.Generic;
    using System.Linq;
    using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
    using Vellezo.Cent.Combat.Formation.Lull;
    using Vellezo.Cent.Characters;

    /// <summary>
    /// Makes a person register with information on who has been encouraged before or not from a previous resource Battle loaded from a save.
    /// </summary>
    public class IndividualEncourageRegisterMakerLoad : IIndividualEncourageRegisterMaker
    {
        private IReadOnlyCollection<long> alreadyEncouragedIds;

        /// <summary>
        /// Initializes a new instance of the <see cref="IndividualEncourageRegisterMakerLoad"/> class.
        /// </summary>
        /// <param name="alreadyEncouragedIds">Character ids of characters already encouraged.</param>
        public IndividualEncourageRegisterMakerLoad(IReadOnlyCollection<long> alreadyEncouragedIds)
        {
            // The collection is kept by reference, so a later change to it by the caller shows up
            // in registers made afterwards.
            this.alreadyEncouragedIds = alreadyEncouragedIds;
        }

        /// <inheritdoc/>
        public List<IndividualEncouragementMark> MakeRegister(CenturyPersonSet centuryPeople)
        {
            var register = new List<IndividualEncouragementMark>();
            // One mark per character in the century, in the order GetAllCharacters yields them; an
            // empty set gives an empty register.
            foreach (Character centuryChar in centuryPeople.GetAllCharacters())
            {
                // Linear scan of the loaded ids per character, so the register is quadratic in
                // size; a character whose id is absent from the save is marked as not encouraged,
                // and duplicate ids in the save change nothing.
                bool isThisCharEncouraged = this.alreadyEncouragedIds.Any(aeId => aeId == centuryChar.Id);
                var newMark = new IndividualEncouragementMark(centuryChar, isThisCharEncouraged);
                register.Add(newMark);
            }

            return register;
        }
    }
}
