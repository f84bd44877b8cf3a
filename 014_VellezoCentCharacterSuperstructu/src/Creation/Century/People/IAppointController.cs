namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    /// <summary>
    /// Controller of an appoint view, as the camp and operation hold it.
    /// </summary>
    public interface IAppointController
    {
    }
}
