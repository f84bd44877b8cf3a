/*
 * Event data that records whether the routed enemy was flanked, fixed at construction.
 */
using System;

namespace Vellezo.Cent.Combat.Formation
{
public class EnemyRoutedEventArgs : EventArgs
{
  public EnemyRoutedEventArgs(bool enemyFlanked)
  {
    EnemyFlanked = enemyFlanked;
  }

  public bool EnemyFlanked { get; private set;}
}
}
