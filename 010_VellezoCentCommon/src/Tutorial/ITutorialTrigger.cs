/*
 * Raises TutorialRequested when a tutorial is asked for.
 */
using System;

namespace Vellezo.Cent.Common.Tutorial
{
    public interface ITutorialTrigger
    {
        event EventHandler TutorialRequested;
    }
}
