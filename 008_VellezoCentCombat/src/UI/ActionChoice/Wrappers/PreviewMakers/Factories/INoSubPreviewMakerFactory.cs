namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories
{
    /// <summary>
    /// Creates the preview maker of an action that has no sub-actions, bound to its button.
    /// </summary>
    public interface INoSubPreviewMakerFactory
    {
        IPreviewMaker CreatePreviewMaker(ActionButton concreteActionButton);
    }
}
