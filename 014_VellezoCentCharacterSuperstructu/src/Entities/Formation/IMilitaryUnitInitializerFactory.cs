/*
 * Creates a MilitaryUnitInitializer; the caller passes nothing in.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface IMilitaryUnitInitializerFactory
    {
        MilitaryUnitInitializer MakeInitializer();
    }
}
