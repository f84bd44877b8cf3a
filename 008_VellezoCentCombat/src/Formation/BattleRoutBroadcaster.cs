/*
 * Relays each Battle's EnemyRouted event through this shared asset while keeping the original
 * sender and arguments; Listen has to be called for each battle, as MakeBattle does.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    public class BattleRoutBroadcaster : ScriptableObject
    {
        public void Listen(Battle battle)
        {
            battle.EnemyRouted += Battle_EnemyRouted;
        }

        public event EventHandler<EnemyRoutedEventArgs> EnemyRouted;

        private void Battle_EnemyRouted(object sender, EnemyRoutedEventArgs e)
        {
            EnemyRouted?.Invoke(sender, e);
        }
    }
}
