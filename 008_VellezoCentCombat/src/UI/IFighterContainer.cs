namespace Vellezo.Cent.Combat.UI
{
    /// <summary>
    /// The slot holding a fighter's UI; it sets up what the slot adds, such as targeting.
    /// </summary>
    public interface IFighterContainer
    {
        void SetUp(FighterUI fighterUI);
    }
}
