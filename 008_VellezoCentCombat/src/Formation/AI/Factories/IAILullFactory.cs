/*
 * Single factory method that hands out a LullSelectableWeigher.
 */
namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    public interface IAILullFactory
    {
        LullSelectableWeigher MakeSelectableWeighter();
    }
}
