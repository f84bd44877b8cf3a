/*
 * Asset holding the two decoration catalogs offered after a battle, one for the player and one for
 * the troop, both exposed through their interface type.
 */
using Vellezo.Cent.Combat.Formation.Decorations;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.PostBattle
{
    public class PostBattleConfiguration : ScriptableObject, IPostBattleConfiguration
    {
        [SerializeField]
        private BattleDecorationCatalog decorationsAvailablePlayer;
        [SerializeField]
        private BattleDecorationCatalog decorationsAvailableTroop;

        public IBattleDecorationCatalog DecorationsAvailablePlayer => decorationsAvailablePlayer;

        public IBattleDecorationCatalog DecorationsAvailableTroop => decorationsAvailableTroop;

        private void OnValidate()
        {

        }
    }
}
