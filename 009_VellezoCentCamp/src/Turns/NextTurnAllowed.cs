/*
 * Collects the conditions that must all hold before the player may end a turn. Every flag defaults
 * to false, so a fresh instance blocks the next turn until each one is set to true;
 * ValidationOutputNextTurn turns the false ones into messages.
 */
namespace Vellezo.Cent.Camp.Turns
{    
    public class NextTurnAllowed
    {
        public bool IsNextTurnAllowed
        {
            get
            {
                return IsMandatoryUsedPlayer && IsMandatoryUsedTroop
                    && NoIndividualsPending && NoPrincipalesToAppoint
                    && NoPendingHappeningNarrative
                    && NoPendingHappeningBuilding
                    && NoPendingHappeningForaging;
            }
        }

        public bool IsMandatoryUsedPlayer { get; set; }
        public bool IsMandatoryUsedTroop { get; set; }
        public bool NoIndividualsPending { get; set; }
        public bool NoPrincipalesToAppoint { get; set; }
        public bool NoPendingHappeningNarrative { get; set; }
        public bool NoPendingHappeningBuilding { get; set; }
        public bool NoPendingHappeningForaging { get; set; }
    }
}
