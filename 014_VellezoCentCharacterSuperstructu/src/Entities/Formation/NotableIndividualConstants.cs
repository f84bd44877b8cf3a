/*
 * Shared integer limits; PendingNotableAdder divides the remaining men by REMAINING_MEN_DIVISOR.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class NotableIndividualConstants
    {
        public const int MAX_NOTABLE_INDIVIDUALS = 4;

        public const int REMAINING_MEN_DIVISOR = 10;
    }
}
