/*
 * Looks up one of the three ranks in the rank table by its id string. It checks optio, then
 * signifer, then tesserarius, and returns the first match. An unknown id returns false with a null
 * rank.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class PrincipalisRankFinder
    {
        private PrincipalesRankTable rankTable;

        public PrincipalisRankFinder(PrincipalesRankTable rankTable)
        {
            this.rankTable = rankTable;
        }
        
        public bool TryGetById(string rankId, out IPrincipalisRank principalisRank)
        {
            if (rankTable.Optio.Id == rankId)
            {
                principalisRank = rankTable.Optio;
                return true;
            }
            
            if (rankTable.Signifer.Id == rankId)
            {
                principalisRank = rankTable.Signifer;
                return true;
            }

            if (rankTable.Tesserarius.Id == rankId)
            {
                principalisRank = rankTable.Tesserarius;
                return true;
            }

            // The out parameter must be assigned on every path, so the miss case sets it to null.
            principalisRank = null;
            return false;
        }
    }
}
