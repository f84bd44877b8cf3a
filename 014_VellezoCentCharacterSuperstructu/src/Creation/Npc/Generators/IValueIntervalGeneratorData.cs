/*
 * One generation interval: a float Portion and integer ValueMin and ValueMax bounds.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public interface IValueIntervalGeneratorData
    {
        float Portion { get; }
        int ValueMax { get; }
        int ValueMin { get; }
    }
}
