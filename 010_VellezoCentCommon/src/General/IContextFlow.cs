namespace Vellezo.Cent.Common.General
{
    /// <summary>
    /// For controllers used as contexts. Allows them to influence the flow.
    /// </summary>
    public interface IContextFlow
    {
        void Continue();
    }
}
