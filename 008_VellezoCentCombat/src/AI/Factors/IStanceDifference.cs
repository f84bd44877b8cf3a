/*
 * Compares the performer's Stance object with an opponent stance that arrives as a plain integer.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public interface IStanceDifference
    {
        int StanceDifference(Stance performerStance, int opponentStance);
    }
}
