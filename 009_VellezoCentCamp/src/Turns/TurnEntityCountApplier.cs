/*
 * Advances the turn counters of the century's optio, signifer and tesserarius; any of the three
 * that is null is skipped by the null-conditional call.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnEntityCountApplier
    {
        private CenturyAccessor centuryAccessor;



        public TurnEntityCountApplier(CenturyAccessor centuryAccessor)
        {
            this.centuryAccessor = centuryAccessor;
        }



        public void RegisterTurnPassage()
        {
            var specials = centuryAccessor.GetCenturyPeople();

            specials.Optio?.RegisterTurnPassage();
            specials.Signifer?.RegisterTurnPassage();
            specials.Tesserarius?.RegisterTurnPassage();
        }
    }
}
