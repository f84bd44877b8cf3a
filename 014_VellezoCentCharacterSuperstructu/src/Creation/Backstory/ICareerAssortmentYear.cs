/*
 * One year of previous career choice: its description, the ranks on offer, and lookup of a rank by
 * id.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface ICareerAssortmentYear
    {
        IEnumerable<IPreviousCareerRank> AvailableRanks { get; }
        string Description { get; }
        IPreviousCareerRank SelectById(string id);
    }
}
