/*
 * Internal contract for ending the application through a single Quit call.
 */
namespace Vellezo.Cent.Quitting
{
    internal interface IQuitManager
    {
        void Quit();
    }
}
