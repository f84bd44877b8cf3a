/*
 * Pairs a legionary holding a principalis post with its rank, its improver and a count of turns
 * served. The count starts at zero, so FreshlyAppointed stays true until RegisterTurnPassage is
 * first called.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class Principalis
    {
        private Legionary legionary;
        private PrincipalisImprover improver;
        private bool fromNotableIndividual;
        private IPrincipalisRank rank;
        private int turnsInOffice;

        public Principalis(Legionary legionary, IPrincipalisRank rank, PrincipalisImprover improver)
        {
            this.legionary = legionary;
            this.improver = improver;
            this.rank = rank;
            fromNotableIndividual = false;
            turnsInOffice = 0;
        }
        
        public Legionary Legionary => legionary;
        public IPrincipalisRank Rank => rank;
        public PrincipalisImprover Improver => improver;
        
        /// <summary>
        /// Starts false and is only changed by whoever creates the post.
        /// </summary>
        public bool FromNotableIndividual
        {
            get => fromNotableIndividual;
            set => fromNotableIndividual = value;
        }

        public int TurnsInOffice => turnsInOffice;
        public bool FreshlyAppointed => turnsInOffice == 0;

        public void RegisterTurnPassage()
        {
            turnsInOffice++;
        }

        /// <summary>
        /// Overwrites the count directly; passing 0 makes the holder count as freshly appointed
        /// again.
        /// </summary>
        public void InitTurnsInOfficeTo(int turns)
        {
            turnsInOffice = turns;
        }
    }
}
