using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    /// <summary>
    /// The creation data shared by the creation views, set up once from the centurion rank table.
    /// </summary>
    public class CreationDataKit
    {
        public CreationDataKit(CenturionRankTable centurionRanks)
        {
            CenturionRanks = centurionRanks;
        }

        public CenturionRankTable CenturionRanks { get; }
    }
}
