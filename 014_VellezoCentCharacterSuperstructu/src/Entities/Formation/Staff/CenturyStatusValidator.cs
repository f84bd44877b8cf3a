/*
 * Answers two status questions from a CenturyPersonSet: whether notable individuals are still
 * pending generation (a count above zero) and whether a principalis post is vacant.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class CenturyStatusValidator
    {
        private CenturyPersonSet centuryPeople;

        public CenturyStatusValidator(CenturyPersonSet centuryPeople)
        {
            this.centuryPeople = centuryPeople;
        }
        
        public bool IsIndividualGenerationRequired => centuryPeople.PendingNotableIndividuals > 0;
        public bool IsVacantPrincipalis => centuryPeople.IsVacantPrincipalis;
    }
}
