/*
 * Quit does nothing here, so calling it leaves the application running.
 */
namespace Vellezo.Cent.Quitting
{
    class EditorQuitManager : IQuitManager
    {
        public void Quit()
        {
        }
    }
}
