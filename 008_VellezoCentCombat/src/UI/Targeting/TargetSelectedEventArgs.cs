/*
 * Carries the fighter chosen by a target selector; a null Target means the selected fighter was
 * unloaded.
 */
using System;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.UI.Targeting
{
  public class TargetSelectedEventArgs : EventArgs
  {
    public TargetSelectedEventArgs(IFighter target)
    {
      Target = target;
    }

    public IFighter Target { get; private set; }
  }
}
