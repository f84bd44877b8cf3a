/*
 * Single factory method that hands out a FirstLineSelector.
 */
namespace Vellezo.Cent.Combat.Formation.AI.Factories
{
    public interface IAIFirstLineSelectorFactory
    {
        FirstLineSelector MakeFirstLineSelector();
    }
}
