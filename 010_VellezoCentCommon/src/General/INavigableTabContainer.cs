/*
 * Lets a caller switch a tab container to the tab named by a TabNavIdentifier.
 */
namespace Vellezo.Cent.Common.General
{
    public interface INavigableTabContainer
    {
        void NavigateTo(TabNavIdentifier destinationIdentifier);
    }
}
