/*
 * Every call builds and returns a new QuitManager, so callers get Application.Quit behaviour.
 */
using UnityEngine;

namespace Vellezo.Cent.Quitting
{
    internal static class QuitManagerFactory
    {
        public static IQuitManager CreateQuitManager()
        {
            return new QuitManager();
        }
    }
}
