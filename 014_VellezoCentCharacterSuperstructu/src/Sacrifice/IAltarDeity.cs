/*
 * A deity an altar can hold, with its name, extra impetus and price increment.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    public interface IAltarDeity
    {
        string DeityName { get; }
        int FurtherImpetus { get; }
        int PriceIncrement { get; }
    }
}
