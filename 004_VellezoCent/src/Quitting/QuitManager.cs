/*
 * Quits by handing straight to Unity's Application.Quit, ending the running player.
 */
using UnityEngine;

namespace Vellezo.Cent.Quitting
{
    class QuitManager : IQuitManager
    {
        public void Quit()
        {
            Application.Quit();
        }
    }
}
