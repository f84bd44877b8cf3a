/*
 * Opens the two person-creation screens and returns the appoint view or the generation view.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public interface IPeopleCreationViewOpener
    {
        IAppointView OpenAppoint();

        IPersonGenerationView OpenPersonGeneration();
    }
}
