/*
 * Answers whether a CampTurn carries the pay tag or the appointment-blocked tag named in the
 * TurnTagContainer, matching by tag id.
 */
namespace Vellezo.Cent.Camp.Turns
{
    public class TurnTagInterpreter
    {
        public TurnTagContainer turnTags;



        public TurnTagInterpreter(TurnTagContainer turnTags)
        {
            this.turnTags = turnTags;
        }



        public bool HasPay(CampTurn turn)
        {
            return turn.HasTag(turnTags.Pay);
        }

        public bool HasAppointBlocked(CampTurn turn)
        {
            return turn.HasTag(turnTags.AppointBlocked);
        }
    }
}
