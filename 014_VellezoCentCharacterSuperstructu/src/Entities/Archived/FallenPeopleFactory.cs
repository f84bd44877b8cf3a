/*
 * Creates a FallenPeopleController for a view, wrapping the given fallen legionaries in a new
 * FallenPeopleModel on each call.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class FallenPeopleFactory
    {
        public FallenPeopleController MakeController(IFallenPeopleView view, IReadOnlyCollection<ArchivedLegionary> fallenLegionaries)
        {
            return new FallenPeopleController(view, new FallenPeopleModel(fallenLegionaries));
        }
    }
}
