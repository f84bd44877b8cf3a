namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    /// <summary>
    /// Makes the post-combat results screen.
    /// </summary>
    public interface IPostCombatViewFactory
    {
        IPostCombatView MakeView();
    }
}
