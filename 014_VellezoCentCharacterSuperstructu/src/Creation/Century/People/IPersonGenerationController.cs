namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    /// <summary>
    /// Controller of a person generation view, as the camp and operation hold it.
    /// </summary>
    public interface IPersonGenerationController
    {
    }
}
