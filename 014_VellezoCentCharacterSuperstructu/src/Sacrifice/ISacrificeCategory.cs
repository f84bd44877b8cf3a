/*
 * One sacrifice tier with an id, a price, and religion and impetus gains.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    public interface ISacrificeCategory
    {
        string Id { get; }
        int ReligionIncrement { get; }
        int ImpetusBonus { get; }
        int Price { get; }
    }
}
